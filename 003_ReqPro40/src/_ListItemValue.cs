/*
 * Declares a COM interface for a single list item value with one Revert method.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _ListItemValue Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("9894EED8-B8E8-423E-803A-36C1D3FCCD41")]
    public interface _ListItemValue
    {
        
        /// <summary>
        /// Omitting bRevertAll passes false, and because it is passed by reference the callee may
        /// change it.
        /// </summary>
        [DispId(1610809378)]
        void Revert([In()] [Out()] [Optional()] [DefaultParameterValue(false)] ref bool bRevertAll);
    }
}

#pragma warning restore CS1591
