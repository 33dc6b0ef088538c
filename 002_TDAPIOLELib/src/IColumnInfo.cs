/*
 * Declares a COM interface for reading column metadata, looked up by int position or by BSTR name.
 */
namespace TDAPIOLELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1040), ComImport, Guid("0993EF6D-FAF3-42FF-BCF9-85BBB83753F6")]
    public interface IColumnInfo
    {
        /// <summary>
        /// get_ColType and get_ColName take an int Index. get_ColIndex takes a name and returns an
        /// int of the same kind.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ColType(int Index);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string get_ColName(int Index);

        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ColIndex([MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
