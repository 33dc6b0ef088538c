/*
 * Declares a COM interface extending IBaseFieldEx with lock, unlock, post, refresh and undo calls.
 * Each call goes through a runtime stub to the native object, and failing HRESULTs surface as
 * exceptions.
 */
namespace TDAPIOLELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1050 marks the interface dual, dispatchable and hidden.
    /// </summary>
    [TypeLibType((short) 0x1050), ComImport, Guid("0977F04D-0A7C-403D-A07B-1C2780362C46")]
    public interface IChangeEntry : IBaseFieldEx
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool LockObject();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void UnLockObject();

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Post();

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void Undo();
    }
}
