/*
 * Declares a COM interface extending IBaseFieldEx with locking, posting, refreshing and undo
 * calls, plus calls that add, remove and list links identified by int. Each call goes through a
 * runtime stub to the native object, and failing HRESULTs surface as exceptions.
 */
namespace TDAPIOLELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("74B94507-8A42-4D11-B5BD-943B76C9A982"), TypeLibType((short) 0x1050)]
    public interface IChange : IBaseFieldEx
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool LockObject();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnLockObject();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Post();

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();

        /// <summary>
        /// AddBugLink and RemoveBugLink take an int by value.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddBugLink([In] int newVal);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void RemoveBugLink([In] int newVal);

        /// <summary>
        /// GetBugLinks hands its List back through an out parameter instead of a return value, so
        /// callers need a variable to receive it.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetBugLinks([MarshalAs(UnmanagedType.Interface)] out List pVal);
    }
}
