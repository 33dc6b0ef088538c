/*
 * Declares a second COM dual interface on run objects. It repeats every member of IRun in the same
 * order and with the same dispatch IDs, adds nothing new, and keeps no state.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// A ComImport vtable is built only from the interface's own members, so these repeats are what
    /// give IRun2 its slots. Each one hides the IRun member of the same name, so a call made
    /// through an IRun2 reference goes through this interface's GUID and vtable.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("16EF2BF4-8509-475E-B34E-3BF99C221221")]
    [ComImport()]
    public interface IRun2 : IRun {
        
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
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Params([In()] int SourceMode);
        
        /// <summary>
        /// As in IRun, leaving out UpdateLocalCache sends true.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResolveStepsParameters([Optional()] [In()] [DefaultParameterValue(true)] bool UpdateLocalCache);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelRun();
    }
}
