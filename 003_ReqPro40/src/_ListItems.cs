/*
 * Declares the COM interface for a collection of ListItem objects, which can be enumerated with
 * foreach and changed through Add, Delete and Revert. Add places an item by rank, and Delete finds
 * an item by a VARIANT value and a lookup kind.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// _ListItems Interface
    /// </summary>
    [ComImport()]
    [Guid("A952E9D7-8C9C-4210-83E5-960AA3AF04E6")]
    [TypeLibType(((short)(4304)))]
    public interface _ListItems : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// lItemRank sets the item's position and sItemText its text, while bDefault defaults to
        /// false when the caller leaves it out.
        /// </summary>
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ListItem Add([In()] int lItemRank, [In()] [MarshalAs(UnmanagedType.BStr)] string sItemText, [In()] bool bDefault = false);
        
        /// <summary>
        /// eListItemsLookups defaults to key lookup. oChangeTo is passed by reference and marked
        /// IDispatchConstant, so when it is omitted a dispatch wrapper around null is passed in its
        /// place.
        /// </summary>
        [DispId(1610809370)]
        void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumListItemLookups.eListItemLookups_Key)] enumListItemLookups eListItemsLookups, [In()] [Out()] [MarshalAs(UnmanagedType.Interface)] [IDispatchConstantAttribute()] [Optional()] ref ListItem oChangeTo);

        /// <summary>
        /// bRevertAll defaults to false and, being passed by reference, may be changed by the
        /// callee.
        /// </summary>
        [DispId(1610809374)]
        void Revert([In()] [Out()] [Optional()] [DefaultParameterValue(false)] ref bool bRevertAll);

        /// <summary>
        /// DispId -4 is the standard COM enumerator slot, wrapped by the marshaler so that foreach
        /// works on the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}

#pragma warning restore CS1591
