/*
 * Gives managed code access to an unmanaged run factory over COM. Through it, callers can build a
 * List from a filter string, add or remove runs passed as VARIANTs, read or set a fetch level per
 * field, and delete duplicate runs by name.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Although it derives from IBaseFactory, this ComImport interface's vtable holds only the
    /// members declared here, in this order.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("682F76CF-D479-4A34-AD8F-108F6B6C23DB")]
    [ComImport()]
    public interface IRunFactory : IBaseFactory {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        
        /// <summary>
        /// The getter and setter share dispatch ID 7 because they are the two halves of one
        /// property indexed by field name. The level travels as a 16-bit short.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I2)]
        short get_FetchLevel([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FetchLevel([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.I2)] short pVal);
        
        /// <summary>
        /// RunName is sent as a BSTR, and a failing HRESULT from the COM object is raised as an
        /// exception.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteDuplicateRuns([MarshalAs(UnmanagedType.BStr)] string RunName);
    }
}
