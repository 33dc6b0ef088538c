/*
 * Looks up an unmanaged rule object by its 32-bit ID and returns it as a bare IDispatch reference
 * that callers must cast before use.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(4160)]
    [Guid("FCBDBAD5-380A-43F5-B4D4-4CD988B0C924")]
    [ComImport()]
    public interface IRuleManager {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRule([In()] int ID);
    }
}
