/*
 * Declares the managed view of a COM project interface, so .NET code can call a project object
 * that lives outside the runtime through COM interop. Every member carries
 * MethodImplOptions.InternalCall and has no managed body: the runtime marshals each call to the
 * COM object and converts a failing HRESULT into an exception. The members cover opening, closing,
 * saving, reverting and archiving the project, looking up child objects by a VARIANT value plus a
 * lookup-kind enum, permission checks, requirement creation, fetch and deletion, and version, lock
 * and user state. All state lives in the COM object behind the interface.
 */
namespace ReqPro40 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface ID. With no
    /// InterfaceType attribute it is dual, so early-bound calls use vtable slots in declaration
    /// order. Adding, removing or reordering any member shifts every later slot and sends calls to
    /// the wrong method. TypeLibType 0x10 is TypeLibTypeFlags.FHidden. ComConversionLoss marks that
    /// some type-library information did not survive conversion to metadata.
    /// </summary>
    [
    ComImport, 
    Guid("532DA92D-BC44-4FF7-AA58-6A7C6F05B2BE"), 
    ComConversionLoss,
    TypeLibType((short) 0x10)
    ]
    public interface Project___v3 {
        /// <summary>
        /// TypeLibFunc 0x40 is TypeLibFuncFlags.FHidden, so type-library browsers hide this getter,
        /// but it can still be called. The result is marshalled as an interface pointer and wrapped
        /// as the Application interface.
        /// </summary>
        [DispId(1745027221)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027221)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes and returns nothing; any failure reported by the COM object reaches the caller as
        /// an exception rather than a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809495)]
        void CloseProject();
        /// <summary>
        /// Hands back the Project interface; it does not return the Project___v3 view.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809496)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Project OpenProject();
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes ClassName the default member: a late-bound caller
        /// that asks for the object's value without naming a member gets this string. TypeLibFunc
        /// 576 is 0x240, which is FHidden combined with FUiDefault.
        /// </summary>
        [DispId(0)]
        string ClassName { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 576), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Hidden like ClassDescription and ClassID below. The BSTR the COM side returns is
        /// converted to a managed string.
        /// </summary>
        [DispId(1745027219)]
        string ClassVersion { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027219)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027218)]
        string ClassDescription { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027218)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027217)]
        int ClassID { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027217)] get; }
        /// <summary>
        /// IndexerName exposes this indexer under the name PermissionsForReqType to reflection and
        /// other languages, while C# reads it as project[reqTypeKey]. The int argument is a
        /// requirement-type key, the same kind of key the get_PermissionsFor… methods take as
        /// lReqTypeKey.
        /// </summary>
        [IndexerName("PermissionsForReqType"), DispId(1745027216)]
        enumPermissions this[[In] int lReqTypeKey] { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027216)] get; }
        /// <summary>
        /// Returns an int. oQueryDef is an in/out IDispatch passed by reference, so the COM side
        /// may replace the object in the caller's variable. It is marked Optional with no default
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809497)]
        int QueryValidate([In] enumQueryBaseTypes eQueryBaseType, [In] enumQueryFormats eQueryFormat, [In, MarshalAs(UnmanagedType.BStr)] string sQueryString, [In, Out, Optional, MarshalAs(UnmanagedType.IDispatch)] ref object oQueryDef);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809498)]
        void RefreshSecurity();
        [DispId(1745027215)]
        Users Users { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027215)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter and setter share one DispId because they are the get and put halves of a
        /// single COM property; the same holds for every read/write property in this interface.
        /// </summary>
        [DispId(1745027214)]
        bool AutoSuspect { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027214)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027214)] [param: In] set; }
        [DispId(1745027213)]
        bool LogRelationshipRevisions { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027213)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027213)] [param: In] set; }
        /// <summary>
        /// SpecialName exposes a COM property that takes arguments, which C# cannot declare as a
        /// property, as a plain get_ method. vUserLookupValue is sent as a VARIANT and interpreted
        /// according to eUserLookupType. For example, get_User(42) sends 42 with eUserLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027212)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User get_User([In, MarshalAs(UnmanagedType.Struct)] object vUserLookupValue, [In] enumUserLookups eUserLookupType = enumUserLookups.eUserLookups_Key);
        /// <summary>
        /// Read-only collection property; there is no setter, so the collection object can only be
        /// obtained, not replaced.
        /// </summary>
        [DispId(1745027211)]
        ReqTypes ReqTypes { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027211)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Hidden, and returns a late-bound IDispatch object rather than a typed interface, so
        /// callers must use dynamic or reflection to reach its members. The VARIANT argument is
        /// Optional with no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x40), DispId(1745027210)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_QueryEngine([In, Optional, MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// Same shape as get_QueryEngine: hidden, optional VARIANT in, untyped IDispatch out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027208), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_DataServices([In, Optional, MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// Same lookup pattern as get_User: the VARIANT value is read according to the enum, which
        /// defaults to lookup by key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqType get_ReqType([In, MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In] enumReqTypesLookups eReqTypeLookupType = enumReqTypesLookups.eReqTypesLookups_Key);
        [DispId(1745027206)]
        Groups Groups { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027206)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Group lookup by VARIANT value, defaulting to eGroupLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Group get_Group([In, MarshalAs(UnmanagedType.Struct)] object vGroupLookupValue, [In] enumGroupLookups eGroupLookupType = enumGroupLookups.eGroupLookups_Key);
        [DispId(1745027204)]
        DocTypes DocTypes { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027204)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Document-type lookup by VARIANT value, defaulting to eDocTypesLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocType get_DocType([In, MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In] enumDocTypesLookups eDocTypeLookupType = enumDocTypesLookups.eDocTypesLookups_Key);
        [DispId(1745027202)]
        Revisions Revisions { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027202)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Unlike the other lookups, this one defaults to eRevLookup_RevNumber, not to a key. A
        /// bare get_Revision(value) therefore treats the value as a revision number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Revision get_Revision([In, MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In] enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);
        [DispId(1745027200)]
        EMail EMail { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027200)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027198)]
        Documents Documents { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027198)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Document lookup; the default lookup kind is eDocLookup_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027197)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document get_Document([In, MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In] enumDocumentLookups eDocLookupType = enumDocumentLookups.eDocLookup_Key);
        /// <summary>
        /// Typed only as object over IDispatch, so its members are reached late-bound.
        /// </summary>
        [DispId(1745027196)]
        object DBProperties { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027196)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(1745027195)]
        Views Views { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027195)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// View lookup; the default lookup kind is eViewLookup_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        View get_View([In, MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
        /// <summary>
        /// The enum is passed by reference in and out, so the caller must supply a variable and the
        /// COM side may write a different value back into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809499)]
        void DropObjects([In, Out] ref enumInterfaceIdentifiers eInterfaceID);
        [DispId(1745027193)]
        Queries Queries { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027193)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Query lookup; the default lookup kind is eQueryLookup_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027192)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Query get_Query([In, MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, [In] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);
        [DispId(1745027191)]
        RelatedProjectContexts RelatedProjectContexts { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027191)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Defaults to eRelProjLookup_ExtKey rather than a plain key, so a bare call treats the
        /// value as that kind of key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027190)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RelatedProjectContext get_RelatedProjectContext([In, MarshalAs(UnmanagedType.Struct)] object vRelatedProjContextLookupValue, [In] enumRelatedProjectLookups eRelatedProjContectLookupType = enumRelatedProjectLookups.eRelProjLookup_ExtKey);
        /// <summary>
        /// Returns the same project object through its Project interface, a second route to the
        /// interface that OpenProject also returns.
        /// </summary>
        [DispId(1745027189)]
        Project Project { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027189)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Permissions for the project as a whole. get_IsPermitted below takes one enumPermissions
        /// value and answers with a bool.
        /// </summary>
        [DispId(1745027188)]
        enumPermissions Permissions { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027188)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027186)]
        bool get_IsPermitted([In] enumPermissions ePermission);
        /// <summary>
        /// Hidden; it takes the same pair of keys as get_PermissionsForAttr, which follows it and
        /// is visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027183), TypeLibFunc((short) 0x40)]
        enumPermissions get_PermissionsForAttrType([In] int lReqTypeKey, [In] int lAttrKey);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027182)]
        enumPermissions get_PermissionsForAttr([In] int lReqTypeKey, [In] int lAttrKey);
        /// <summary>
        /// These get_PermissionsFor… methods each take keys as plain ints and return an
        /// enumPermissions value; the COM side decides what they mean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027180)]
        enumPermissions get_PermissionsForReqText([In] int lReqTypeKey);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027178)]
        enumPermissions get_PermissionsForReqName([In] int lReqTypeKey);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027176)]
        enumPermissions get_PermissionsForReqTraceability([In] int lReqTypeKey);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027173)]
        enumPermissions get_PermissionsForDocType([In] int lDocTypeKey);
        /// <summary>
        /// Needs three keys: the requirement type, the attribute and the list item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027171)]
        enumPermissions get_PermissionsForListItemType([In] int lReqTypeKey, [In] int lAttrKey, [In] int lListItemKey);
        /// <summary>
        /// The path is passed as a BSTR; nothing here checks it before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809502)]
        void Archive([In, MarshalAs(UnmanagedType.BStr)] string sPath);
        /// <summary>
        /// A read/write bool kept on the COM object; setting it goes through the property put with
        /// the same DispId.
        /// </summary>
        [DispId(1745027169)]
        bool SecurityEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027169)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027169)] [param: In] set; }
        /// <summary>
        /// Name, Prefix, Description, VersionNumber and VersionLabel are read/write strings
        /// marshalled as BSTR in both directions.
        /// </summary>
        [DispId(1745027168)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027168)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027168)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027167)]
        string Prefix { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027167)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027167)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027166)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027166)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027166)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027165)]
        enumDocSaveFormat DocSaveFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027165)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027165)] [param: In] set; }
        [DispId(1745027164)]
        string VersionNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027164)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027164)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027162)]
        string VersionLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027162)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027162)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This and the following state properties (IsOpenedExclusive, IsProjectOpen, IsLocked,
        /// LockCount) are read-only.
        /// </summary>
        [DispId(1745027161)]
        bool IsOpenedReadOnly { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027161)] get; }
        [DispId(1745027160)]
        bool IsOpenedExclusive { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027160)] get; }
        [DispId(1745027159)]
        bool IsProjectOpen { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027159)] get; }
        [DispId(1745027158)]
        bool IsLocked { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027158)] get; }
        [DispId(1745027157)]
        int LockCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027157)] get; }
        [DispId(1745027156)]
        User VersionUser { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027156)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027155)]
        int VersionUserKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027155)] get; }
        /// <summary>
        /// Returned as BSTR text rather than a DateTime, so callers must convert it themselves.
        /// </summary>
        [DispId(1745027154)]
        string VersionDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027154)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027153)]
        string VersionReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027153)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027153)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// UserKey and UserGroupKey are plain ints read from the COM object; the setter-free
        /// properties cannot change them from here.
        /// </summary>
        [DispId(1745027151)]
        int UserKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027151)] get; }
        [DispId(1745027148)]
        bool IsCurrentUserAdmin { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027148)] get; }
        [DispId(1745027147)]
        int UserGroupKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027147)] get; }
        /// <summary>
        /// The cut-off is passed as a string, not a date, and is Optional with no default. The
        /// result is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809503)]
        int UserNewDiscussions([In, Optional, MarshalAs(UnmanagedType.BStr)] string sDateToCheckAfter);
        [DispId(1745027146)]
        int SequenceKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027146)] get; }
        [DispId(1745027145)]
        string GUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027145)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027144)]
        int Key { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027144)] get; }
        /// <summary>
        /// Read/write enum property; the value crosses as the enum's underlying int.
        /// </summary>
        [DispId(1745027143)]
        enumProjectFlags Flags { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027143)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027143)] [param: In] set; }
        [DispId(1745027142)]
        bool DocTextEditEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027142), TypeLibFunc((short) 0x40)] get; }
        [DispId(1745027140)]
        int VersionDBSchema { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027140)] get; }
        /// <summary>
        /// Hidden read/write BSTR property; the name is used as it stands.
        /// </summary>
        [DispId(1745027139)]
        string RSDS { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027139), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027139), TypeLibFunc((short) 0x40)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A parameterized COM property exposed as a method. sVersionNumber is an optional in/out
        /// BSTR, so the COM side may write a string back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027137)]
        bool get_IsInDB([In] int lKey, [In] enumInterfaceIdentifiers eInterfaceID, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sVersionNumber);
        /// <summary>
        /// Takes the same arguments as QueryValidate, including the in/out oQueryDef, but returns
        /// the result as a VARIANT typed object, whose runtime type depends on what the COM side
        /// puts in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809505)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object QueryFetch([In] enumQueryBaseTypes eQueryBaseType, [In] enumQueryFormats eQueryFormat, [In, MarshalAs(UnmanagedType.BStr)] string sQueryString, [In, Out, Optional, MarshalAs(UnmanagedType.IDispatch)] ref object oQueryDef);
        /// <summary>
        /// Hidden single-requirement delete. DeleteRequirementHierarchy next to it is visible and
        /// adds options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1610809507)]
        void DeleteRequirement([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);
        /// <summary>
        /// Defaults are applied by the C# compiler: the lookup kinds fall back to eReqLookup_Key
        /// and the flag to eReqDelFlag_Empty. vNewParentLookupValue is Optional with no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809508)]
        void DeleteRequirementHierarchy([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In, Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eReqLookupType, [In, Optional, DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] enumRequirementDeleteFlags eDeleteFlag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vNewParentLookupValue, [In] enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);
        /// <summary>
        /// Only name, text and requirement-type lookup value are required. CreateRequirement("N",
        /// "T", key) compiles to eReqTypesLookups_Key, two empty version strings, a short 0 as
        /// parent value and eReqLookup_Empty as parent lookup kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809510)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirement CreateRequirement([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sText, [In, MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In, Optional, DefaultParameterValue(enumReqTypesLookups.eReqTypesLookups_Key)] enumReqTypesLookups eReqTypeLookupType, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionReason, [In, Optional, DefaultParameterValue((short) 0), MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In] enumRequirementLookups eParentReqLookupType = enumRequirementLookups.eReqLookup_Empty);
        /// <summary>
        /// lPageSize defaults to 0x3e8, which is 1000, and lPages to 2. eFlags is Optional without
        /// DefaultParameterValue, so an omitted value is passed as the enum's zero value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809511)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirements GetRequirements([In, MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In, Optional, DefaultParameterValue(enumRequirementsLookups.eReqsLookup_ReqTypeKey)] enumRequirementsLookups eReqsLookupType, [In, Optional, DefaultParameterValue(enumRequirementsWeights.eReqWeight_Medium)] enumRequirementsWeights eWeight, [In, Optional] enumRequirementFlags eFlags, [In] int lPageSize = 0x3e8, [In] int lPages = 2);
        /// <summary>
        /// Uses the same lookup value and kind as GetRequirements, with the same
        /// eReqsLookup_ReqTypeKey default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809512)]
        int GetRequirementsCount([In, MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In] enumRequirementsLookups eReqsLookupType = enumRequirementsLookups.eReqsLookup_ReqTypeKey);
        /// <summary>
        /// Defaults mirror GetRequirements: lookup by key, eReqWeight_Medium weight, and eFlags
        /// passed as zero when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809513)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirement GetRequirement([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In, Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eReqLookupType, [In, Optional, DefaultParameterValue(enumRequirementsWeights.eReqWeight_Medium)] enumRequirementsWeights eWeight, [In, Optional] enumRequirementFlags eFlags);
        /// <summary>
        /// A single discussion item comes back as an untyped IDispatch object, whereas
        /// GetDiscussions below returns the typed Discussions interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809514)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDiscussionItem([In] int lKey);
        /// <summary>
        /// vValue is required even though the lookup kind defaults to eDiscussionsLookup_All.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809516)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Discussions GetDiscussions([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumDiscussionsLookups eDiscussionsLookup = enumDiscussionsLookups.eDiscussionsLookup_All);
        /// <summary>
        /// Revert and Refresh each take one bool that defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809517)]
        void Revert([In] bool bRevertAll = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809518)]
        void Refresh([In] bool bRefreshAll = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809520)]
        void Save();
        /// <summary>
        /// The VARIANT option value is read according to the enum, which defaults to
        /// eBucketSweepOpt_All.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809521)]
        void Sweep([In, MarshalAs(UnmanagedType.Struct)] object vBucketSweepOptionValue, [In] enumBucketSweepOptions eBucketSweepOptionType = enumBucketSweepOptions.eBucketSweepOpt_All);
        /// <summary>
        /// Read-only flag; nothing in this interface clears it apart from calls the COM side
        /// handles, such as Save or Revert.
        /// </summary>
        [DispId(1745027136)]
        bool IsModified { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027136)] get; }
        [DispId(1745027135)]
        string State { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027135)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027134)]
        string DBState { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027134)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027133)]
        string RQSFilepath { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027133)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027132)]
        RequirementBucket RequirementsBucket { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027132)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A lookup into the RequirementsBucket using the same enumRequirementLookups convention as
        /// GetRequirement, defaulting to key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027131)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirement get_RequirementInBucket([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);
        /// <summary>
        /// Hidden read-only int, as are the two overflow sizes after it.
        /// </summary>
        [DispId(1745027130)]
        int OverflowFieldValueSize { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027130)] get; }
        [DispId(1745027129)]
        int OverflowRequirementTextSize { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027129)] get; }
        [DispId(1745027128)]
        int OverflowVersionReasonSize { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027128)] get; }
        [DispId(1745027090)]
        ReqProCollection NewReqProCollection { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027089)]
        string NextVersionNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Three optional VARIANTs in and a VARIANT out. The interface gives them no meaning, so
        /// the argument kinds and result type depend entirely on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809544)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Command([In, Optional, MarshalAs(UnmanagedType.Struct)] object vOne, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vTwo, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vThree);
        /// <summary>
        /// Returns a bool. The user VARIANT is read according to eUserLookup, which defaults to
        /// key, and vValue2 is Optional with no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809545)]
        bool ChangeLoggedInUser([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Optional, DefaultParameterValue(enumUserLookups.eUserLookups_Key)] enumUserLookups eUserLookup, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vValue2);
        [DispId(1745027073)]
        bool IsVersioned { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(1745027073)] get; }
        /// <summary>
        /// bLoadAllPackages defaults to false. GetPackage below takes an int key and a weight that
        /// defaults to ePackageWeight_Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809629)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RootPackage GetRootPackage([In] bool bLoadAllPackages = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809630)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Package GetPackage([In] int lKey, [In] enumPackageWeights eWeight = enumPackageWeights.ePackageWeight_Empty);
        [DispId(1745027336)]
        int AuthorID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027336)] get; }
        /// <summary>
        /// A write-only property exposed as a SpecialName setter with no getter. The bool is passed
        /// by reference, so the caller must supply a variable rather than a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027276)]
        void set_SetExclusiveAccess([In, Out] ref bool p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809660)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Properties GetCurrentUsers();
        [DispId(1745027275)]
        int XMLVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027275)] get; }
        /// <summary>
        /// Takes an int key and returns a bool; the trailing underscore is part of the COM member
        /// name and must stay for binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809662)]
        bool ValidPackage_([In] int lKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809745)]
        void SyncRelatedProjectContexts();
        [DispId(1745027391)]
        string DBTimestamp { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027391)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Hidden variant of CreateRequirement that also requires a document key, a bookmark string
        /// and a document position before the optional arguments. Its defaults match
        /// CreateRequirement's: empty version strings, a short 0 parent value and eReqLookup_Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809776), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirement CreateDocBasedRequirement([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sText, [In, MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In] int lDocKey, [In, MarshalAs(UnmanagedType.BStr)] string sBookMark, [In] int lDocPosition, [In, Optional, DefaultParameterValue(enumReqTypesLookups.eReqTypesLookups_Key)] enumReqTypesLookups eReqTypeLookupType, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionReason, [In, Optional, DefaultParameterValue((short) 0), MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In] enumRequirementLookups eParentReqLookupType = enumRequirementLookups.eReqLookup_Empty);
        [DispId(1745027585)]
        LDAP LDAP { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027585)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027569)]
        string UserLoginID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027569)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// get_ClearQuestTool and set_ClearQuestTool share one DispId because they are the get and
        /// put of a single COM property. The pair is declared as explicit methods, so C# callers
        /// invoke them by these names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027670)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_ClearQuestTool();
        /// <summary>
        /// The IDispatch value is passed by reference in and out, so the caller must pass a
        /// variable, and the COM side may write a different object back into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027670)]
        void set_ClearQuestTool([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);
        /// <summary>
        /// Read-only bool; nothing here lets the caller change it.
        /// </summary>
        [DispId(1745027651)]
        bool HasCurrentUserProjectSecurityPermission { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027651)] get; }
        /// <summary>
        /// Hidden read-only BSTR property; the name is used as it stands.
        /// </summary>
        [DispId(1745027587)]
        string CQWebURL { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027587), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
