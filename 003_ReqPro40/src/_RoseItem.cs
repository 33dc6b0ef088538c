/*
 * Declares the COM interface of a Rose item: a getter and setter for its CtlUnitFile string, plus
 * Revert and Save, each forwarded to the COM server.
 */
namespace ReqPro40 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(4304)]
    [Guid("3B5F5806-5A20-401C-8006-68BADB629846")]
    [ComImport]
    public interface _RoseItem {
        [SpecialName]
        [DispId(1745027081)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_CtlUnitFile();
        
        /// <summary>
        /// The setter takes the string by reference, so the caller must pass a variable, and that
        /// variable may hold a different value after the call.
        /// </summary>
        [SpecialName]
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        void set_CtlUnitFile([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        void Revert();
        
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        void Save();
    }
}
