/*
 * Declares managed views of COM interfaces for an application object, attribute collections,
 * attribute values and attributes, so that C# code can call into the native component. No method
 * has a managed body: each one is a runtime-supplied stub that forwards the call to the COM object
 * behind the reference. Strings go across as BSTRs, object parameters as VARIANTs, and omitted
 * optional arguments take their declared defaults. The enumerable interfaces expose the COM
 * enumerator as an IEnumerator, so foreach can walk them.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual, dispatchable, non-extensible interface with ComImport, so callers reach the native
    /// object by vtable or by IDispatch. Members bind to vtable slots in declaration order, so
    /// reordering or inserting members changes which native method a call reaches.
    /// ComConversionLoss marks that some type information could not be expressed in these managed
    /// signatures.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("8DECAC3A-1CF7-4148-9F9D-FBE1601BE811"), ComConversionLoss]
    public interface _Application
    {
        /// <summary>
        /// Both strings are passed by reference with In and Out, so the callee may write back into
        /// the caller's variables. The result comes back as a VARIANT unboxed to object, so callers
        /// must check its runtime type.
        /// </summary>
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object CompareVersionNumber([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sNumber1, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sNumber2);
        /// <summary>
        /// All three arguments are optional VARIANTs; under COM interop an omitted object argument
        /// is sent as a missing-parameter marker rather than as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030031)]
        object Command([In, Optional, MarshalAs(UnmanagedType.Struct)] object vOne, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vTwo, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vThree);
        /// <summary>
        /// Hidden from type-library browsers, but still callable. It takes six strings and two
        /// bools, in this fixed order, and returns a Project interface.
        /// </summary>
        [DispId(0x60030032), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.Project RsLogin([In, MarshalAs(UnmanagedType.BStr)] string sCallerID, [In, MarshalAs(UnmanagedType.BStr)] string sDataStorePath, [In, MarshalAs(UnmanagedType.BStr)] string sProjectName, [In, MarshalAs(UnmanagedType.BStr)] string sUID, [In, MarshalAs(UnmanagedType.BStr)] string sPWD, [In] bool bAutoCreate, [In] bool bNoGui, [In, MarshalAs(UnmanagedType.BStr)] string sExtraData);
        /// <summary>
        /// Only the first argument is required. An omitted eOpenProjOptionType becomes
        /// eOpenProjOpt_RQSFile, an omitted eFlags becomes its zero value, omitted strings are
        /// null, and the last parameter defaults to eRelatedProjOption_ConnectAsSpecified.
        /// </summary>
        [DispId(0x60030033), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.Project OpenProject([In, MarshalAs(UnmanagedType.Struct)] object vOpenProjOptionValue, [In, Optional, DefaultParameterValue(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] ReqPro40.enumOpenProjectOptions eOpenProjOptionType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sUID, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sPWD, [In, Optional] ReqPro40.enumProjectFlags eFlags, [In] ReqPro40.enumRelatedProjectOptions eRelatedProjOptionType = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectAsSpecified);
        /// <summary>
        /// Takes the same value-and-option pair as OpenProject, with the same RQSFile default, but
        /// returns a Properties object instead of a Project.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030034)]
        ReqPro40.Properties OpenProjectProperties([In, MarshalAs(UnmanagedType.Struct)] object vOpenProjOptionValue, [In] ReqPro40.enumOpenProjectOptions eOpenProjOptionType = ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile);
        /// <summary>
        /// Pairs a VARIANT lookup value with an enum that names the kind of lookup, defaulting to
        /// SequenceKey. The lock methods below use the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030035)]
        void CloseProject([In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [In] ReqPro40.enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey);
        /// <summary>
        /// When eProjLookuptype is omitted it is passed as the enum's zero value, not as
        /// SequenceKey; here it is marked Optional only, with no DefaultParameterValue.
        /// </summary>
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LockProject([In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [Optional, In] ReqPro40.enumProjectLookups eProjLookuptype);
        /// <summary>
        /// Takes a string ahead of the same lookup pair that LockProject takes; the optional lookup
        /// kind again defaults to the zero value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030039)]
        void UnlockProject([In, MarshalAs(UnmanagedType.BStr)] string sGUID, [In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [Optional, In] ReqPro40.enumProjectLookups eProjLookuptype);
        /// <summary>
        /// Declared with SpecialName as a get_ method because it is a parameterized property
        /// getter, which C# cannot declare as an ordinary property.
        /// </summary>
        [DispId(0x68030024), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsValidLock([In, MarshalAs(UnmanagedType.BStr)] string sGUID, [In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [Optional, In] ReqPro40.enumProjectLookups eProjLookuptype);
        /// <summary>
        /// Parameterized property getter that takes the project lookup pair and returns a bool.
        /// </summary>
        [DispId(0x68030022), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsProjectLocked([In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [Optional, In] ReqPro40.enumProjectLookups eProjLookuptype);
        /// <summary>
        /// Parameterized property getter that returns a 32-bit count for the project chosen by the
        /// lookup pair.
        /// </summary>
        [DispId(0x6803001F), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ProjectLockCount([In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [In, Optional] ReqPro40.enumProjectLookups eProjLookuptype);
        /// <summary>
        /// Parameterized getter whose lookup kind defaults to eCatLookup_Name, so a bare value is
        /// treated as a name.
        /// </summary>
        [DispId(0x6803001B), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.CatalogItem get_PersonalCatalogItem([In, MarshalAs(UnmanagedType.Struct)] object vCatLookupValue, [In] ReqPro40.enumCatalogLookups eCatLookupType = ReqPro40.enumCatalogLookups.eCatLookup_Name);
        /// <summary>
        /// Lookup kind defaults to eCustomTypeLookup_ProgID.
        /// </summary>
        [DispId(0x68030019), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.CustomType get_CustomType([In, MarshalAs(UnmanagedType.Struct)] object vCustomTypeLookupValue, [In] ReqPro40.enumCustomTypeLookups eCustomLookupType = ReqPro40.enumCustomTypeLookups.eCustomTypeLookup_ProgID);
        /// <summary>
        /// Getter half of the UID property; it shares DispId 0x68030016 with set_UID, as a property
        /// get and put do under IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030016)]
        string get_UID();
        /// <summary>
        /// Setter half of UID, taking its value by reference with In and Out, so the callee may
        /// change the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x68030016)]
        void set_UID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Takes six arguments, all required, in this fixed order; the event data travels as a
        /// VARIANT whose meaning the eEventDataType argument describes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030040)]
        void PublishAction([In] ReqPro40.enumEventTypes eEventType, [In] ReqPro40.enumInterfaceIdentifiers eObjectType, [In, MarshalAs(UnmanagedType.BStr)] string sGUID, [In, MarshalAs(UnmanagedType.Struct)] object vEventData, [In] ReqPro40.enumEventDataTypes eEventDataType, [In] ReqPro40.enumEventSubTypes eEventSubType);
        /// <summary>
        /// Hidden getter that returns a raw IDispatch as object, so the caller can only use it
        /// through late binding.
        /// </summary>
        [DispId(0x6803000F), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.IDispatch)]
        object get_ReqProGUIApplication();
        /// <summary>
        /// Hidden setter sharing DispId 0x6803000F with the getter; the IDispatch reference is
        /// passed by reference.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000F)]
        void set_ReqProGUIApplication([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);
        /// <summary>
        /// Takes no arguments; like every method here it forwards straight to the COM object.
        /// </summary>
        [DispId(0x60030042), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseServer();
        /// <summary>
        /// Five required BSTR arguments, passed in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030043)]
        void ExtendedHelp([In, MarshalAs(UnmanagedType.BStr)] string sProduct, [In, MarshalAs(UnmanagedType.BStr)] string sSubTool, [In, MarshalAs(UnmanagedType.BStr)] string sItem, [In, MarshalAs(UnmanagedType.BStr)] string sOperation, [In, MarshalAs(UnmanagedType.BStr)] string sQuery);
        /// <summary>
        /// Hidden from browsers and takes no arguments.
        /// </summary>
        [DispId(0x60030048), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void CreditsSpoken();
        /// <summary>
        /// The path argument is passed by reference, so the callee may rewrite it; the result comes
        /// back as a Properties object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030061)]
        ReqPro40.Properties GetCurrentProjectUsers([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sRQSPath);
        /// <summary>
        /// Window handle and position are plain 32-bit ints; when omitted they are passed as zero,
        /// and an omitted option type becomes eOpenProjOpt_RQSFile.
        /// </summary>
        [DispId(0x60030076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.Project DisplayLogon([In, MarshalAs(UnmanagedType.Struct)] object vOpenProjOptionValue, [In, Optional, DefaultParameterValue(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] ReqPro40.enumOpenProjectOptions eOpenProjOptionType, [In, Optional] ReqPro40.enumProjectFlags eFlags, [In, Optional] int lHwnd, [In, Optional] int lTop, [In, Optional] int lLeft);
        /// <summary>
        /// Same parameters as DisplayLogon plus a trailing related-project option. That option
        /// defaults to eRelatedProjOption_ConnectNone, where OpenProject defaults it to
        /// ConnectAsSpecified.
        /// </summary>
        [DispId(0x6003008B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.Project DisplayLogon2([In, MarshalAs(UnmanagedType.Struct)] object vOpenProjOptionValue, [In, Optional, DefaultParameterValue(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] ReqPro40.enumOpenProjectOptions eOpenProjOptionType, [In, Optional] ReqPro40.enumProjectFlags eFlags, [In, Optional] int lHwnd, [In, Optional] int lTop, [In, Optional] int lLeft, [In] ReqPro40.enumRelatedProjectOptions eRelatedProjOption = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectNone);
        /// <summary>
        /// Two BSTRs and a bool go in, and a bool comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003009A)]
        bool ConfigureLicenseCheckout([In, MarshalAs(UnmanagedType.BStr)] string sUID, [In, MarshalAs(UnmanagedType.BStr)] string sHostname, [In] bool bAllowNodeLocked);
        /// <summary>
        /// Takes no arguments and returns a bool.
        /// </summary>
        [DispId(0x6003009B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PingLicenseServer();
        /// <summary>
        /// The first four strings and the database type are required; the five optional strings
        /// default to null, and bCreateDirectory defaults to true.
        /// </summary>
        [DispId(0x6003009C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateProject([In, MarshalAs(UnmanagedType.BStr)] string sPath, [In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sDescription, [In, MarshalAs(UnmanagedType.BStr)] string sTemplateName, [In] ReqPro40.enumDatabaseTypes eDatabaseType, [In, MarshalAs(UnmanagedType.BStr), Optional] string sDatabaseUID, [Optional, In, MarshalAs(UnmanagedType.BStr)] string sDatabasePwd, [In, MarshalAs(UnmanagedType.BStr), Optional] string sSchema, [Optional, In, MarshalAs(UnmanagedType.BStr)] string sDSN, [In, MarshalAs(UnmanagedType.BStr), Optional] string sAlias, [In] bool bCreateDirectory = true);
    }

    /// <summary>
    /// Collection interface, dual and dispatchable, that also extends IEnumerable so foreach can be
    /// used on it.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("6C4781AA-8FEA-49F8-A3C3-15D69FE73499")]
    public interface _AttrValues : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator slot. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, and `new` hides the inherited
        /// IEnumerable.GetEnumerator so that this COM-backed one is called.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// bRevertAll defaults to false when omitted. DispIds are per interface, so the Revert
        /// methods below may carry different DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)]
        void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// Hidden from browsers and takes no arguments.
        /// </summary>
        [DispId(0x60030011), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Sweep();
    }

    /// <summary>
    /// Dual interface, not enumerable; its members bind by declaration order like the others.
    /// </summary>
    [ComImport, Guid("A8406E83-21B6-43BE-A591-A82E23E9C864"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _AttrValue
    {
        /// <summary>
        /// Takes a single required bool.
        /// </summary>
        [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetAllListItemValues([In] bool bSelected);
        /// <summary>
        /// Parameterized getter whose lookup kind defaults to eListItemValueLookup_Key, so a bare
        /// value is treated as a key.
        /// </summary>
        [DispId(0x6803001A), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.ListItemValue get_ListItemValue([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] ReqPro40.enumListItemValueLookups eListItemValueLookup = ReqPro40.enumListItemValueLookups.eListItemValueLookup_Key);
        /// <summary>
        /// Same defaulting as the other Revert methods, but under this interface's own DispId.
        /// </summary>
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// All four arguments are optional: the ints become zero and the string becomes null when
        /// omitted. An int comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030036)]
        int GetCustomValue([Optional, In] int hWnd, [In, Optional] int lTop, [Optional, In] int lLeft, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sCurrentDisplayValue);
    }

    /// <summary>
    /// Enumerable collection interface whose GetEnumerator uses the same new-enumerator marshaling
    /// as _AttrValues.
    /// </summary>
    [ComImport, Guid("B0727E2E-A093-408D-B6E5-60542715492F"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Attrs : IEnumerable
    {
        /// <summary>
        /// The return is marshaled as an interface pointer to Attr. The first four arguments are
        /// required, and bRequired defaults to false.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Attr Add([In, MarshalAs(UnmanagedType.BStr)] string sLabel, [In] int lRank, [In] bool bAutoSuspect, [In] ReqPro40.enumAttrDataTypes eDataType, [In, MarshalAs(UnmanagedType.BStr)] string sDefaultText = "", [In] bool bRequired = false);
        /// <summary>
        /// The value is looked up as a key unless another enumAttrLookups kind is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] ReqPro40.enumAttrLookups eAttrLookups = ReqPro40.enumAttrLookups.eAttrLookups_Key);
        /// <summary>
        /// bRevertAll defaults to false.
        /// </summary>
        [DispId(0x6003001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// Standard new-enumerator slot, wrapped as an IEnumerator by the custom marshaler.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Dual interface for a single attribute.
    /// </summary>
    [ComImport, Guid("1EFC1797-7906-4962-B2F7-A221C498890D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Attr
    {
        /// <summary>
        /// The result is marshaled as an interface pointer to CustomType.
        /// </summary>
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.CustomType GetCustomType();
        /// <summary>
        /// bRevertAll defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003003B)]
        void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003003C)]
        void ClearCustomType();
        /// <summary>
        /// Both arguments are required here; unlike the other lookups, the lookup kind has no
        /// default.
        /// </summary>
        [DispId(0x6003003E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCustomType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] ReqPro40.enumCustomTypeLookups eCustomTypeLookup);
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [DispId(0x60030074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangeAttrListType();
    }
}
