/*
 * Declares the COM interface for a collection of list item values, which can be enumerated with
 * foreach and offers Revert and Sweep. Both are dispatched by DispId, so callers bind to these
 * numbers and not to the method names.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// _ListItemValues Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("0CFA30B0-D447-47E5-87C2-35C19C3680B4")]
    public interface _ListItemValues : System.Collections.IEnumerable
    {

        /// <summary>
        /// The marshaler maps the standard COM enumerator at DispId -4 onto IEnumerator, and new
        /// hides the inherited member.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// bRevertAll defaults to false and is passed by reference.
        /// </summary>
        [DispId(1610809360)]
        void Revert([In()] [Out()] [Optional()] [DefaultParameterValue(false)] ref bool bRevertAll);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect stays inside the collection's COM
        /// object.
        /// </summary>
        [DispId(1610809361)]
        [TypeLibFunc(((short)(64)))]
        void Sweep();
    }
}

#pragma warning restore CS1591
