/*
 * Declares a COM interface for a process object derived from ITest, exposing locking, posting,
 * mailing, coverage, loading and saving, and runtime-parameter, component and group editing. Every
 * call goes through a runtime stub to the native object. Related objects cross as bare IDispatch
 * or VARIANT values, and indexed getters appear as get_ methods taking an int ID.
 */
namespace TDAPIOLELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 4176 equals 0x1050, which marks the interface dual, dispatchable and hidden.
    /// </summary>
    [ComImport, Guid("590E515E-D527-4436-B04C-40942DBFFB5F"), TypeLibType((short) 4176)]
    public interface IBusinessProcess : ITest
    {
        /// <summary>
        /// Failing HRESULTs surface as exceptions rather than return codes, because no signature
        /// uses PreserveSig.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool LockObject();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnLockObject();

        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Post();

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();

        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Mail([In, MarshalAs(UnmanagedType.BStr)] string SendTo, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SendCc, [Optional, DefaultParameterValue(0), In] int Option, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Subject, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Comment);

        /// <summary>
        /// Req travels as a VARIANT, so any value the marshaller can convert is accepted. The int
        /// result is the COM method's return value.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CoverRequirement([In, MarshalAs(UnmanagedType.Struct)] object Req, [In] int Order, [In] bool Recursive);

        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveCoverage([In, MarshalAs(UnmanagedType.Struct)] object Req);

        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        List GetCoverList();

        /// <summary>
        /// isOrgFullPath is an int passed by value rather than a bool. TypeLibFunc 0x40 hides the
        /// method in the type library without making it uncallable.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40)][return: MarshalAs(UnmanagedType.BStr)]
        string get_FullPathEx([In] int isOrgFullPath);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        void Load();

        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();

        /// <summary>
        /// The Add methods return IDispatch objects and the matching Delete methods take IDispatch
        /// arguments, so a value from one can be handed to the other without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x67)][return: MarshalAs(UnmanagedType.IDispatch)]
        object AddRTParam();

        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteRTParam([MarshalAs(UnmanagedType.IDispatch), In] object pRTParam);

        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object AddBPComponent([MarshalAs(UnmanagedType.IDispatch), In] object pComponent);

        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteBPComponent([MarshalAs(UnmanagedType.IDispatch), In] object pBPComponent);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6c)][return: MarshalAs(UnmanagedType.IDispatch)]
        object AddGroup();

        [DispId(0x6d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteGroup([MarshalAs(UnmanagedType.IDispatch), In] object pBPGroup);

        /// <summary>
        /// The indexed getters appear as plain methods because C# interfaces cannot declare named
        /// properties that take arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(110)][return: MarshalAs(UnmanagedType.IDispatch)]
        object get_GroupByID([In] int nGroupID);

        [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadPictures();

        /// <summary>
        /// Both counts come back through out parameters, and each call fills both.
        /// </summary>
        [DispId(0x70), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DownloadPicturesProgress(out int Total, out int Current);

        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelDownloadPictures();

        /// <summary>
        /// The script arrives as an out BSTR, which the marshaller converts to a managed string and
        /// frees.
        /// </summary>
        [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HtmlScript([MarshalAs(UnmanagedType.BStr)] out string pVal);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x74)][return: MarshalAs(UnmanagedType.IDispatch)]
        object get_BPComponentByID([In] int nCompID);
    }
}
