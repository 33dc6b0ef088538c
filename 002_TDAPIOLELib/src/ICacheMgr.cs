/*
 * Declares a COM interface for a cache manager, with a parameterless Run and setters that take a
 * BSTR path or an int flag, each dispatched through a runtime stub to the native object.
 */
namespace TDAPIOLELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1050), ComImport, Guid("30300941-F52E-4FFD-8314-3EA232206EB0")]
    public interface ICacheMgr
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Run();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFileTime([MarshalAs(UnmanagedType.BStr), In] string bsFilePath);

        /// <summary>
        /// bAllowUpdate is an int rather than a bool, so it crosses as a 32-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SetUpdateRegistry([In] int bAllowUpdate);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCurrentTest([MarshalAs(UnmanagedType.BStr), In] string bsTestPath);
    }
}
