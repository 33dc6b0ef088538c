/*
 * Declares a managed COM interface so .NET code can drive a project object whose code lives in an
 * unmanaged component. No member has a managed body. The runtime forwards each call to the COM
 * object and converts arguments and results: strings go as BSTRs, `object` parameters as VARIANTs,
 * and returned objects as typed interface wrappers or bare IDispatch. Most lookups take a VARIANT
 * lookup value plus an enum that selects the kind of lookup, and most of those enums default to a
 * key-based member.
 */
namespace ReqPro40 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The runtime binds this declaration to the COM interface with the GUID below. No
    /// InterfaceType attribute is applied, so the interface is treated as dual. That makes the
    /// order of members in this declaration the order of native slots: inserting, removing or
    /// reordering members sends calls to the wrong native method.
    /// </summary>
    [TypeLibType(((short)(4304)))]
    [Guid("CC1AB5F1-3EBD-41DD-9040-56235EF4CE47")]
    [ComImport()]
    [ComConversionLoss()]
    public interface _Project {
        /// <summary>
        /// Every member here pairs InternalCall with MethodCodeType.Runtime, so the CLR supplies
        /// the stub that forwards the call. None uses PreserveSig, so a failing HRESULT from any
        /// member surfaces as a managed exception, not a return code.
        /// </summary>
        [DispId(1610809495)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseProject();
        
        /// <summary>
        /// The returned interface pointer is wrapped as ReqPro40.Project, so callers get a typed
        /// object with no cast needed.
        /// </summary>
        [DispId(1610809496)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Project OpenProject();
        
        /// <summary>
        /// The query text crosses as a BSTR, and the two enums choose the base type and the format.
        /// oQueryDef is an optional IDispatch passed in both directions, so the callee can replace
        /// the object the caller supplied. QueryFetch below takes the same four parameters.
        /// </summary>
        [DispId(1610809497)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int QueryValidate([In()] ReqPro40.enumQueryBaseTypes eQueryBaseType, [In()] ReqPro40.enumQueryFormats eQueryFormat, [In()] [MarshalAs(UnmanagedType.BStr)] string sQueryString, [In()] [MarshalAs(UnmanagedType.IDispatch)] [Out()] [Optional()] ref object oQueryDef);
        
        [DispId(1610809498)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshSecurity();
        
        /// <summary>
        /// A parameterized COM property getter surfaced as a plain method, so C# calls it as
        /// get_User(value). The boxed lookup value is marshaled as a VARIANT of its runtime type.
        /// When the enum argument is omitted it becomes eUserLookups_Key; for example, get_User(5)
        /// sends the int 5 with a key lookup.
        /// </summary>
        [DispId(1745027212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.User get_User([In()] [MarshalAs(UnmanagedType.Struct)] object vUserLookupValue, [In()] ReqPro40.enumUserLookups eUserLookupType = ReqPro40.enumUserLookups.eUserLookups_Key);
        
        /// <summary>
        /// Returns a bare IDispatch typed as object, so callers must cast it or use late binding.
        /// The optional VARIANT argument may be left out by C# callers.
        /// </summary>
        [DispId(1745027210)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_QueryEngine([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vValue);
        
        /// <summary>
        /// Has the same shape as get_QueryEngine: an optional VARIANT in and an untyped IDispatch
        /// out.
        /// </summary>
        [DispId(1745027208)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_DataServices([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vValue);
        
        /// <summary>
        /// Pairs a VARIANT lookup value with an enum that defaults to eReqTypesLookups_Key. The
        /// result is wrapped as a typed ReqType.
        /// </summary>
        [DispId(1745027207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.ReqType get_ReqType([In()] [MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In()] ReqPro40.enumReqTypesLookups eReqTypeLookupType = ReqPro40.enumReqTypesLookups.eReqTypesLookups_Key);
        
        /// <summary>
        /// Follows the get_User pattern; the lookup kind defaults to eGroupLookups_Key.
        /// </summary>
        [DispId(1745027205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Group get_Group([In()] [MarshalAs(UnmanagedType.Struct)] object vGroupLookupValue, [In()] ReqPro40.enumGroupLookups eGroupLookupType = ReqPro40.enumGroupLookups.eGroupLookups_Key);
        
        /// <summary>
        /// Follows the get_User pattern; the lookup kind defaults to eDocTypesLookups_Key.
        /// </summary>
        [DispId(1745027203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.DocType get_DocType([In()] [MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In()] ReqPro40.enumDocTypesLookups eDocTypeLookupType = ReqPro40.enumDocTypesLookups.eDocTypesLookups_Key);
        
        /// <summary>
        /// Unlike most lookups here, the default lookup kind is eRevLookup_RevNumber, not a key. A
        /// bare call get_Revision(3) therefore matches 3 as a revision number.
        /// </summary>
        [DispId(1745027201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Revision get_Revision([In()] [MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In()] ReqPro40.enumRevisionLookups eRevLookupType = ReqPro40.enumRevisionLookups.eRevLookup_RevNumber);
        
        /// <summary>
        /// Follows the get_User pattern; the lookup kind defaults to eDocLookup_Key.
        /// </summary>
        [DispId(1745027197)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Document get_Document([In()] [MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In()] ReqPro40.enumDocumentLookups eDocLookupType = ReqPro40.enumDocumentLookups.eDocLookup_Key);
        
        /// <summary>
        /// Follows the get_User pattern; the lookup kind defaults to eViewLookup_Key.
        /// </summary>
        [DispId(1745027194)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.View get_View([In()] [MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In()] ReqPro40.enumViewLookups eViewLookupType = ReqPro40.enumViewLookups.eViewLookup_Key);
        
        /// <summary>
        /// The enum is passed by reference in both directions. The caller must supply a variable,
        /// and that variable may hold a different value when the call returns.
        /// </summary>
        [DispId(1610809499)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DropObjects([Out()] [In()] ref ReqPro40.enumInterfaceIdentifiers eInterfaceID);
        
        /// <summary>
        /// Follows the get_User pattern; the lookup kind defaults to eQueryLookup_Key.
        /// </summary>
        [DispId(1745027192)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Query get_Query([In()] [MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, [In()] ReqPro40.enumQueryLookups eQueryLookupType = ReqPro40.enumQueryLookups.eQueryLookup_Key);
        
        /// <summary>
        /// The default lookup kind is eRelProjLookup_ExtKey, not a plain key. A value passed alone
        /// is therefore matched that way.
        /// </summary>
        [DispId(1745027190)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.RelatedProjectContext get_RelatedProjectContext([In()] [MarshalAs(UnmanagedType.Struct)] object vRelatedProjContextLookupValue, [In()] ReqPro40.enumRelatedProjectLookups eRelatedProjContectLookupType = ReqPro40.enumRelatedProjectLookups.eRelProjLookup_ExtKey);
        
        /// <summary>
        /// The bool result crosses the COM boundary in the default interop form, VARIANT_BOOL, and
        /// the runtime turns it back into a managed bool.
        /// </summary>
        [DispId(1745027186)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsPermitted([In()] ReqPro40.enumPermissions ePermission);
        
        /// <summary>
        /// This and the permission getters below take plain 32-bit int keys, not VARIANT lookups.
        /// They accept only keys, with no enum to choose another lookup kind. Each returns an
        /// enumPermissions value.
        /// </summary>
        [DispId(1745027183)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForAttrType([In()] int lReqTypeKey, [In()] int lAttrKey);
        
        /// <summary>
        /// Takes the same two key arguments as get_PermissionsForAttrType: a requirement type key
        /// followed by an attribute key.
        /// </summary>
        [DispId(1745027182)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForAttr([In()] int lReqTypeKey, [In()] int lAttrKey);
        
        /// <summary>
        /// Takes one requirement type key; the order of arguments matches the two-key getters
        /// above.
        /// </summary>
        [DispId(1745027180)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForReqText([In()] int lReqTypeKey);
        
        [DispId(1745027178)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForReqName([In()] int lReqTypeKey);
        
        [DispId(1745027176)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForReqTraceability([In()] int lReqTypeKey);
        
        /// <summary>
        /// Keyed by a document type key, not a requirement type key.
        /// </summary>
        [DispId(1745027173)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForDocType([In()] int lDocTypeKey);
        
        /// <summary>
        /// Takes three keys in a fixed order: requirement type, attribute, then list item. Swapping
        /// two int arguments still compiles, so take care with the order.
        /// </summary>
        [DispId(1745027171)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ReqPro40.enumPermissions get_PermissionsForListItemType([In()] int lReqTypeKey, [In()] int lAttrKey, [In()] int lListItemKey);
        
        /// <summary>
        /// The path crosses as a BSTR; no path checking is done on the managed side.
        /// </summary>
        [DispId(1610809502)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Archive([In()] [MarshalAs(UnmanagedType.BStr)] string sPath);
        
        /// <summary>
        /// The date is passed as text, not a DateTime, so marshaling applies no date conversion.
        /// The parameter is optional and has no stated default.
        /// </summary>
        [DispId(1610809503)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int UserNewDiscussions([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string sDateToCheckAfter);
        
        /// <summary>
        /// The key and the interface identifier select the object to look up. sVersionNumber is an
        /// optional BSTR passed both ways, so after the call the variable may hold a string written
        /// by the callee.
        /// </summary>
        [DispId(1745027137)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_IsInDB([In()] int lKey, [In()] ReqPro40.enumInterfaceIdentifiers eInterfaceID, [Out()] [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] ref string sVersionNumber);
        
        /// <summary>
        /// Takes the same parameters as QueryValidate but returns a VARIANT as object. Callers must
        /// test its runtime type before using it.
        /// </summary>
        [DispId(1610809505)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object QueryFetch([In()] ReqPro40.enumQueryBaseTypes eQueryBaseType, [In()] ReqPro40.enumQueryFormats eQueryFormat, [In()] [MarshalAs(UnmanagedType.BStr)] string sQueryString, [In()] [MarshalAs(UnmanagedType.IDispatch)] [Out()] [Optional()] ref object oQueryDef);
        
        /// <summary>
        /// Identifies the requirement to delete by a VARIANT value and a lookup kind that defaults
        /// to eReqLookup_Key.
        /// </summary>
        [DispId(1610809507)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteRequirement([In()] [MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In()] ReqPro40.enumRequirementLookups eReqLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// Only vReqLookupValue is required. If omitted, the lookup kind becomes eReqLookup_Key,
        /// the flag eReqDelFlag_Empty and the new parent's lookup kind eReqLookup_Key. The new
        /// parent value is an optional VARIANT with no stated default. The last parameter is an
        /// enum despite its name.
        /// </summary>
        [DispId(1610809508)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteRequirementHierarchy([In()] [MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups eReqLookupType, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementDeleteFlags.eReqDelFlag_Empty)] ReqPro40.enumRequirementDeleteFlags eDeleteFlag, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vNewParentLookupValue, [In()] ReqPro40.enumRequirementLookups vNewParentLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// Name, text and the requirement type lookup value are required. If omitted, the type
        /// lookup is eReqTypesLookups_Key, version label and reason are empty strings, the parent
        /// value is a boxed 16-bit zero and its lookup kind is eReqLookup_Empty. So
        /// CreateRequirement("A", "B", 7) looks up type 7 by key.
        /// </summary>
        [DispId(1610809510)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement CreateRequirement([In()] [MarshalAs(UnmanagedType.BStr)] string sName, [In()] [MarshalAs(UnmanagedType.BStr)] string sText, [In()] [MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumReqTypesLookups.eReqTypesLookups_Key)] ReqPro40.enumReqTypesLookups eReqTypeLookupType, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string sVersionReason, [In()] [Optional()] [DefaultParameterValue(((short)(0)))] [MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In()] ReqPro40.enumRequirementLookups eParentReqLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Empty);
        
        /// <summary>
        /// A call with only the lookup value uses eReqsLookup_ReqTypeKey, eReqWeight_Medium, the
        /// unstated default of eFlags, a page size of 1000 and 2 pages. For example, passing a
        /// requirement type key alone gives lPageSize 1000 and lPages 2.
        /// </summary>
        [DispId(1610809511)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirements GetRequirements([In()] [MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementsLookups.eReqsLookup_ReqTypeKey)] ReqPro40.enumRequirementsLookups eReqsLookupType, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementsWeights.eReqWeight_Medium)] ReqPro40.enumRequirementsWeights eWeight, [In()] [Optional()] ReqPro40.enumRequirementFlags eFlags, [In()] int lPageSize = 1000, [In()] int lPages = 2);
        
        /// <summary>
        /// Uses the same lookup value and lookup-kind pair as GetRequirements, with the same
        /// eReqsLookup_ReqTypeKey default. A count can therefore use the same arguments as the
        /// fetch.
        /// </summary>
        [DispId(1610809512)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetRequirementsCount([In()] [MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In()] ReqPro40.enumRequirementsLookups eReqsLookupType = ReqPro40.enumRequirementsLookups.eReqsLookup_ReqTypeKey);
        
        /// <summary>
        /// Mirrors GetRequirements for a single item. The lookup kind defaults to eReqLookup_Key
        /// and the weight to eReqWeight_Medium, with eFlags optional. There are no paging
        /// arguments.
        /// </summary>
        [DispId(1610809513)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement GetRequirement([In()] [MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups eReqLookupType, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementsWeights.eReqWeight_Medium)] ReqPro40.enumRequirementsWeights eWeight, [In()] [Optional()] ReqPro40.enumRequirementFlags eFlags);
        
        /// <summary>
        /// The int key selects the item, and the result comes back as an untyped IDispatch that
        /// callers must cast.
        /// </summary>
        [DispId(1610809514)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDiscussionItem([In()] int lKey);
        
        /// <summary>
        /// The VARIANT value is read according to the lookup enum, which defaults to
        /// eDiscussionsLookup_All.
        /// </summary>
        [DispId(1610809516)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Discussions GetDiscussions([In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] ReqPro40.enumDiscussionsLookups eDiscussionsLookup = ReqPro40.enumDiscussionsLookups.eDiscussionsLookup_All);
        
        /// <summary>
        /// Calling Revert() with no argument passes false.
        /// </summary>
        [DispId(1610809517)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Revert([In()] bool bRevertAll = false);
        
        /// <summary>
        /// Calling Refresh() with no argument passes false, the same default as Revert.
        /// </summary>
        [DispId(1610809518)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh([In()] bool bRefreshAll = false);
        
        [DispId(1610809520)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        
        /// <summary>
        /// The option value is read according to the option enum, which defaults to
        /// eBucketSweepOpt_All.
        /// </summary>
        [DispId(1610809521)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Sweep([In()] [MarshalAs(UnmanagedType.Struct)] object vBucketSweepOptionValue, [In()] ReqPro40.enumBucketSweepOptions eBucketSweepOptionType = ReqPro40.enumBucketSweepOptions.eBucketSweepOpt_All);
        
        /// <summary>
        /// Has the same lookup pair and eReqLookup_Key default as GetRequirement, but no weight or
        /// flags arguments.
        /// </summary>
        [DispId(1745027131)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement get_RequirementInBucket([In()] [MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In()] ReqPro40.enumRequirementLookups eReqLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// All three arguments and the result are untyped VARIANTs, and any of the arguments may be
        /// omitted. Nothing on the managed side checks their types, so callers must match what the
        /// callee expects.
        /// </summary>
        [DispId(1610809544)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Command([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vOne, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vTwo, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vThree);
        
        /// <summary>
        /// vValue is required and is read by eUserLookup, which defaults to eUserLookups_Key.
        /// vValue2 is an optional second VARIANT. The result is a managed bool.
        /// </summary>
        [DispId(1610809545)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ChangeLoggedInUser([In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumUserLookups.eUserLookups_Key)] ReqPro40.enumUserLookups eUserLookup, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vValue2);
        
        /// <summary>
        /// Calling GetRootPackage() with no argument passes false for bLoadAllPackages.
        /// </summary>
        [DispId(1610809629)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.RootPackage GetRootPackage([In()] bool bLoadAllPackages = false);
        
        /// <summary>
        /// The package is chosen by an int key only. The weight defaults to ePackageWeight_Empty
        /// when omitted.
        /// </summary>
        [DispId(1610809630)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Package GetPackage([In()] int lKey, [In()] ReqPro40.enumPackageWeights eWeight = ReqPro40.enumPackageWeights.ePackageWeight_Empty);
        
        [DispId(1610809660)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Properties GetCurrentUsers();
        
        /// <summary>
        /// Takes a plain int key and returns a managed bool; no lookup enum is involved.
        /// </summary>
        [DispId(1610809662)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ValidPackage_([In()] int lKey);
        
        [DispId(1610809745)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SyncRelatedProjectContexts();
        
        /// <summary>
        /// Three required arguments, lDocKey, sBookMark and lDocPosition, sit between
        /// vReqTypeLookupValue and the optional tail. Every later argument is therefore three
        /// places further right than in CreateRequirement, and positional calls copied from that
        /// method will not line up. The defaults match CreateRequirement's.
        /// </summary>
        [DispId(1610809776)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement CreateDocBasedRequirement([In()] [MarshalAs(UnmanagedType.BStr)] string sName, [In()] [MarshalAs(UnmanagedType.BStr)] string sText, [In()] [MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In()] int lDocKey, [In()] [MarshalAs(UnmanagedType.BStr)] string sBookMark, [In()] int lDocPosition, [In()] [Optional()] [DefaultParameterValue(ReqPro40.enumReqTypesLookups.eReqTypesLookups_Key)] ReqPro40.enumReqTypesLookups eReqTypeLookupType, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string sVersionReason, [In()] [Optional()] [DefaultParameterValue(((short)(0)))] [MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In()] ReqPro40.enumRequirementLookups eParentReqLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Empty);
        
        /// <summary>
        /// This getter and set_ClearQuestTool below share one dispatch ID, so they are the read and
        /// write halves of one COM property. The value is returned as an untyped IDispatch.
        /// </summary>
        [DispId(1745027670)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_ClearQuestTool();
        
        /// <summary>
        /// The new value is passed by reference in both directions as IDispatch. The caller's
        /// variable may refer to a different object after the call.
        /// </summary>
        [DispId(1745027670)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ClearQuestTool([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object p0);
    }
}
