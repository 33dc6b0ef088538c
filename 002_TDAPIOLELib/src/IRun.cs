/*
 * Lets managed code drive an unmanaged run object over COM. Callers can lock or unlock it, post,
 * refresh or undo changes, copy steps, read parameters by source mode, resolve step parameters and
 * cancel the run. Every call goes straight to the COM object, and failing HRESULTs surface as
 * exceptions.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(4160)]
    [Guid("34023178-4154-4B16-80A4-6C610096648A")]
    [ComImport()]
    public interface IRun : IBaseFieldEx {
        
        /// <summary>
        /// The bool result comes back across COM as a VARIANT_BOOL, which interop converts to a
        /// managed bool.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LockObject();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Post();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyDesignSteps();
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyStepsToTest();
        
        /// <summary>
        /// SourceMode is passed as a plain 32-bit int, and the parameters object is returned as
        /// IDispatch for the caller to cast.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Params([In()] int SourceMode);
        
        /// <summary>
        /// UpdateLocalCache defaults to true, so ResolveStepsParameters() sends true.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResolveStepsParameters([Optional()] [In()] [DefaultParameterValue(true)] bool UpdateLocalCache);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelRun();
    }
}
