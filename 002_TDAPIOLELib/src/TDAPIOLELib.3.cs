/*
 * Declares managed views of COM interfaces so the runtime can forward calls to an unmanaged
 * object. None of these members has a managed body: each ComImport member marked InternalCall is a
 * slot that the interop layer binds to the COM object's function table. Declaration order,
 * parameter types and MarshalAs choices therefore form the binary contract, and reordering or
 * retyping a member misroutes calls. ITDConnection2 extends ITDConnection by repeating all twenty
 * inherited members before adding its own, and several methods return the List interface so that
 * callers can walk results.
 */
namespace TDAPIOLELib {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names "Name" as the member that reflection-based late binding uses when it is
    /// given an empty member name. TypeLibType 4160 (0x1040) combines the dual and dispatchable
    /// flags. With no InterfaceType attribute, the interface is treated as dual.
    /// </summary>
    [DefaultMember("Name")]
    [Guid("3D416474-2373-446e-9090-dbc083b6c382")]
    [ComImport]
    [TypeLibType((short)4160)]
    public interface ITDField {
        /// <summary>
        /// The method returns no value. Because PreserveSig is not set, a failing HRESULT from the
        /// object reaches the caller as an exception. Value is marshaled as a VARIANT and pObject
        /// as an IDispatch pointer.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void IsValidValue([In, MarshalAs(UnmanagedType.Struct)] object Value, [In, MarshalAs(UnmanagedType.IDispatch)] object pObject);
    }

    /// <summary>
    /// InterfaceType 1 makes this an IUnknown-derived interface, so calls bind only through the
    /// function table in declaration order and never through IDispatch. The five getters below
    /// follow IErrorInfo's standard method order.
    /// </summary>
    [ComImport]
    [Guid("deBC6003-2ABE-4c93-A769-646F300A7986")]
    [TypeLibType((short)0x40)]
    [InterfaceType((short)1)]
    public interface ITDErrorInfo : IErrorInfo {
        /// <summary>
        /// The runtime fills the Guid from the callee's output buffer.
        /// </summary>
        [DispId(1610678272), MethodImpl(MethodImplOptions.InternalCall)]
        void GetGUID(out Guid pGUID);
        /// <summary>
        /// For each BStr out parameter like this one, the marshaler converts the returned BSTR to a
        /// managed string and frees the native copy.
        /// </summary>
        [DispId(1610678273), MethodImpl(MethodImplOptions.InternalCall)]
        void GetSource([MarshalAs(UnmanagedType.BStr)] out string pBstrSource);
        [DispId(1610678274), MethodImpl(MethodImplOptions.InternalCall)]
        void GetDescription([MarshalAs(UnmanagedType.BStr)] out string pBstrDescription);
        [DispId(1610678275), MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpFile([MarshalAs(UnmanagedType.BStr)] out string pBstrHelpFile);
        /// <summary>
        /// The help context is unsigned, so values above int.MaxValue stay intact only if they are
        /// kept as uint.
        /// </summary>
        [DispId(1610678276), MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpContext(out uint pdwHelpContext);
    }

    /// <summary>
    /// TypeLibType 0x1040 marks the interface as dual and dispatchable, so it can be reached both
    /// through the vtable and through IDispatch. Every call that fails on the COM side surfaces as
    /// a COMException carrying the HRESULT.
    /// </summary>
    [ComImport]
    [Guid("DB67E08D-7FA7-4dac-87BB-2A55CBFFE008")]
    [TypeLibType((short)0x1040)]
    public interface ITDConnection {
        /// <summary>
        /// TypeLibFunc 0x40 is the hidden flag, which keeps the method out of type browsers but
        /// still callable. When callers omit DomainName or DomainPswd, the compiler passes the
        /// empty-string defaults.
        /// </summary>
        [DispId(13), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void InitConnection([MarshalAs(UnmanagedType.BStr)] string ServerName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string DomainName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string DomainPswd);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseConnection();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectProject([MarshalAs(UnmanagedType.BStr)] string ProjectName, [MarshalAs(UnmanagedType.BStr)] string UserName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void DisconnectProject();
        [DispId(0x16), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLicense(int LicenseType);
        /// <summary>
        /// Only SendTo is required. The other strings default to empty, while attachArray travels
        /// as a VARIANT and has no declared default value.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void SendMail([MarshalAs(UnmanagedType.BStr), In] string SendTo, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SendFrom, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Subject, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Message, [Optional, In, MarshalAs(UnmanagedType.Struct)] object attachArray, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string bsFormat);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void ChangePassword([MarshalAs(UnmanagedType.BStr), In] string OldPassword, [MarshalAs(UnmanagedType.BStr), In] string NewPassword);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string get_DirectoryPath(int nType);
        /// <summary>
        /// DateUnit is passed as a VARIANT, so the callee decides which types it accepts. StepsOnly
        /// is a bool, which COM interop marshals as VARIANT_BOOL.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void PurgeRuns([MarshalAs(UnmanagedType.BStr), In] string TestSetFilter, [In] int KeepLast, [MarshalAs(UnmanagedType.Struct), In] object DateUnit, [In] int UnitCount, [In] bool StepsOnly);
        /// <summary>
        /// Both counts come back through out parameters, and the callee writes them together in a
        /// single call.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLicenseStatus([In] int ClientType, out int InUse, out int Max);
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string get_TDParams([MarshalAs(UnmanagedType.BStr), In] string Request);
        /// <summary>
        /// The bool return has no MarshalAs attribute, so COM interop reads it as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_ModuleVisible([In] int ModuleID);
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
        void InitConnectionEx([MarshalAs(UnmanagedType.BStr)] string ServerName);
        /// <summary>
        /// The returned interface pointer arrives wrapped in a runtime callable wrapper typed as
        /// List.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        List get_ProjectsListEx([MarshalAs(UnmanagedType.BStr), In] string DomainName);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectProjectEx([MarshalAs(UnmanagedType.BStr), In] string DomainName, [MarshalAs(UnmanagedType.BStr), In] string ProjectName, [MarshalAs(UnmanagedType.BStr), In] string UserName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(0x38), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectToVCSAs([MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] string CopyDesStep);
        /// <summary>
        /// pVal is ref, so the caller's string goes in as a BSTR and may be replaced by the
        /// callee's value on return.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        void GetLicenses(int LicensesType, [MarshalAs(UnmanagedType.BStr)] ref string pVal);
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40)]
        void SynchronizeFollowUps([MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// The new value comes first and the optional p1 second; omitting p1 sends an empty string.
        /// </summary>
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall)]
        void set_ClientType([MarshalAs(UnmanagedType.BStr), In] string newVal, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string p1);
        /// <summary>
        /// Both version parts are returned together as out BSTRs.
        /// </summary>
        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall)]
        void GetTDVersion([MarshalAs(UnmanagedType.BStr)] out string pbsMajorVersion, [MarshalAs(UnmanagedType.BStr)] out string pbsBuildNum);
    }

    /// <summary>
    /// A ComImport interface does not inherit its base's slots in its own layout. For that reason
    /// every ITDConnection member is redeclared here, in the same order and with the same DispIds,
    /// before the added members.
    /// </summary>
    [Guid("4E3DA2DC-070F-4e73-BE64-2E91A8CA7DF8")]
    [TypeLibType((short)0x1040)]
    [ComImport]
    public interface ITDConnection2 : ITDConnection {
        /// <summary>
        /// The new modifier hides the base declaration on the C# side. Calls made through an
        /// ITDConnection2 reference therefore resolve to these slots, while the DispId stays 13 as
        /// in the base.
        /// </summary>
        [DispId(13), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        new void InitConnection([MarshalAs(UnmanagedType.BStr)] string ServerName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string DomainName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string DomainPswd);

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        new void ReleaseConnection();

        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        new void ConnectProject([MarshalAs(UnmanagedType.BStr)] string ProjectName, [MarshalAs(UnmanagedType.BStr)] string UserName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        new void DisconnectProject();

        [DispId(0x16), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        new void GetLicense(int LicenseType);

        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        new void SendMail([MarshalAs(UnmanagedType.BStr), In] string SendTo, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SendFrom, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Subject, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Message, [Optional, In, MarshalAs(UnmanagedType.Struct)] object attachArray, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string bsFormat);

        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        new void ChangePassword([MarshalAs(UnmanagedType.BStr), In] string OldPassword, [MarshalAs(UnmanagedType.BStr), In] string NewPassword);

        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        new string get_DirectoryPath(int nType);

        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        new void PurgeRuns([MarshalAs(UnmanagedType.BStr), In] string TestSetFilter, [In] int KeepLast, [MarshalAs(UnmanagedType.Struct), In] object DateUnit, [In] int UnitCount, [In] bool StepsOnly);

        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        new void GetLicenseStatus([In] int ClientType, out int InUse, out int Max);

        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        new string get_TDParams([MarshalAs(UnmanagedType.BStr), In] string Request);

        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        new bool get_ModuleVisible([In] int ModuleID);

        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
        new void InitConnectionEx([MarshalAs(UnmanagedType.BStr)] string ServerName);

        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        new List get_ProjectsListEx([MarshalAs(UnmanagedType.BStr), In] string DomainName);

        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall)]
        new void ConnectProjectEx([MarshalAs(UnmanagedType.BStr), In] string DomainName, [MarshalAs(UnmanagedType.BStr), In] string ProjectName, [MarshalAs(UnmanagedType.BStr), In] string UserName, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Password);

        [DispId(0x38), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        new void ConnectToVCSAs([MarshalAs(UnmanagedType.BStr)] string UserName, [MarshalAs(UnmanagedType.BStr)] string Password, [MarshalAs(UnmanagedType.BStr)] string CopyDesStep);

        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        new void GetLicenses(int LicensesType, [MarshalAs(UnmanagedType.BStr)] ref string pVal);

        [DispId(0x41), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        new void SynchronizeFollowUps([MarshalAs(UnmanagedType.BStr), In] string Password);

        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall)]
        new void set_ClientType([MarshalAs(UnmanagedType.BStr), In] string newVal, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string p1);

        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall)]
        new void GetTDVersion([MarshalAs(UnmanagedType.BStr)] out string pbsMajorVersion, [MarshalAs(UnmanagedType.BStr)] out string pbsBuildNum);

        /// <summary>
        /// The added members start here, so their slots follow directly after the twenty inherited
        /// ones. Inserting anything above this point shifts every slot below it.
        /// </summary>
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall)]
        void Login([MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Password);
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([MarshalAs(UnmanagedType.BStr), In] string DomainName, [MarshalAs(UnmanagedType.BStr), In] string ProjectName);
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall)]
        void Logout();
        /// <summary>
        /// As with get_ProjectsListEx, the result comes back as a List interface pointer for the
        /// given domain name.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        List get_VisibleProjects([MarshalAs(UnmanagedType.BStr), In] string DomainName);
    }
}
