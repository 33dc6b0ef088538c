/*
 * Declares the managed class through which .NET code calls a COM project object. Every member is
 * an extern with no managed body, so the runtime forwards each call through the _Project and
 * Project interfaces to the COM instance. On the way it converts strings to BSTRs, object
 * arguments to VARIANTs, and returned interface pointers to runtime-callable wrappers. The get_
 * and set_ members marked SpecialName are parameterized property accessors that C# can only call
 * as ordinary methods. Most lookups take a VARIANT value plus an enum that says how to read it,
 * and most of those enums default to a key lookup. The class declares no fields, so all state
 * lives in the COM object behind the wrapper.
 */
namespace ReqPro40 {
    /// <summary>
    /// ComImport plus the Guid mark this as a runtime-callable wrapper for a COM class, so
    /// constructing it makes the runtime create the COM object with that class identifier.
    /// ClassInterfaceType.None means no class interface is generated, so each call resolves through
    /// the implemented _Project and Project interfaces. The DispId on each member is the identifier
    /// a late-bound IDispatch caller would use for the same operation.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("08E705C8-D67E-47F1-9BE5-397CE591DF8F")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComConversionLossAttribute()]
    public class ProjectClass : _Project, Project {
        
        /// <summary>
        /// The method takes no arguments and returns nothing managed. Because the signature does
        /// not preserve the HRESULT, a failure code from the COM call is rethrown as an exception,
        /// usually COMException, and the same holds for every member below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809495)]
        public virtual extern  void CloseProject();
        
        /// <summary>
        /// The method returns the Project interface rather than ProjectClass, because MarshalAs
        /// Interface makes the runtime wrap the returned interface pointer. Callers therefore work
        /// through Project members on the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809496)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Project OpenProject();
        
        /// <summary>
        /// The first three parameters match QueryFetch: two enums that select the base type and the
        /// format, and the query text marshaled as a BSTR. oQueryDef is In/Out and marshaled as
        /// IDispatch, so whatever object the COM side leaves there is copied back into the caller's
        /// variable. Read it after the call instead of reusing the value passed in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809497)]
        public virtual extern int QueryValidate([global::System.Runtime.InteropServices.In()] enumQueryBaseTypes eQueryBaseType, [global::System.Runtime.InteropServices.In()] enumQueryFormats eQueryFormat, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sQueryString, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object oQueryDef);
        
        /// <summary>
        /// The method takes no arguments and returns nothing. Any failure reaches the caller only
        /// as an exception converted from the HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809498)]
        public virtual extern  void RefreshSecurity();
        
        /// <summary>
        /// This parameterized property accessor is called as a method. vUserLookupValue is sent as
        /// a VARIANT, and eUserLookupType tells the COM side how to read it. For example,
        /// get_User(5) is the same call as get_User(5, enumUserLookups.eUserLookups_Key), and the
        /// boxed int 5 travels as a 32-bit integer VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027212)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern User get_User([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vUserLookupValue, [global::System.Runtime.InteropServices.In()] enumUserLookups eUserLookupType = enumUserLookups.eUserLookups_Key);
        
        /// <summary>
        /// FHidden keeps this accessor out of object browsers, but it stays callable. The result is
        /// typed only as IDispatch, so its members must be reached late-bound, through dynamic or
        /// reflection. If the optional vValue is omitted, C# passes Type.Missing, which reaches COM
        /// as the standard "parameter not found" VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027210)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object get_QueryEngine([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        
        /// <summary>
        /// This accessor has the same hidden, IDispatch-returning shape as get_QueryEngine, with
        /// its own dispatch identifier. An omitted vValue is likewise sent as Type.Missing rather
        /// than null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027208)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object get_DataServices([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        
        /// <summary>
        /// The value/enum lookup pair works the same way as in get_User. Omitting
        /// eReqTypeLookupType makes vReqTypeLookupValue a key, so a name passed without changing
        /// the enum is still sent with the key lookup type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027207)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ReqType get_ReqType([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqTypeLookupValue, [global::System.Runtime.InteropServices.In()] enumReqTypesLookups eReqTypeLookupType = enumReqTypesLookups.eReqTypesLookups_Key);
        
        /// <summary>
        /// The lookup pair defaults to enumGroupLookups.eGroupLookups_Key. The returned Group
        /// interface pointer is wrapped by the runtime before the caller sees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027205)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Group get_Group([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vGroupLookupValue, [global::System.Runtime.InteropServices.In()] enumGroupLookups eGroupLookupType = enumGroupLookups.eGroupLookups_Key);
        
        /// <summary>
        /// The lookup pair defaults to enumDocTypesLookups.eDocTypesLookups_Key. Pass a different
        /// enum value when vDocTypeLookupValue holds something other than a key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027203)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern DocType get_DocType([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vDocTypeLookupValue, [global::System.Runtime.InteropServices.In()] enumDocTypesLookups eDocTypeLookupType = enumDocTypesLookups.eDocTypesLookups_Key);
        
        /// <summary>
        /// Unlike the neighbouring lookups, the default here is
        /// enumRevisionLookups.eRevLookup_RevNumber, not a key. So get_Revision(x) sends x with the
        /// revision-number lookup type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027201)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Revision get_Revision([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vRevLookupValue, [global::System.Runtime.InteropServices.In()] enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);
        
        /// <summary>
        /// The lookup pair defaults to enumDocumentLookups.eDocLookup_Key. The value and the enum
        /// are forwarded together in a single COM call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027197)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Document get_Document([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vDocLookupValue, [global::System.Runtime.InteropServices.In()] enumDocumentLookups eDocLookupType = enumDocumentLookups.eDocLookup_Key);
        
        /// <summary>
        /// The lookup pair defaults to enumViewLookups.eViewLookup_Key, and the result is wrapped
        /// as a View interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027194)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern View get_View([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vViewLookupValue, [global::System.Runtime.InteropServices.In()] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
        
        /// <summary>
        /// eInterfaceID is passed by reference and marked In/Out, so the COM side can change the
        /// enum value and that change is copied back into the caller's variable. The argument must
        /// therefore be an assignable variable, not a constant.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809499)]
        public virtual extern  void DropObjects([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref enumInterfaceIdentifiers eInterfaceID);
        
        /// <summary>
        /// The lookup pair defaults to enumQueryLookups.eQueryLookup_Key and returns a Query
        /// interface wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027192)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Query get_Query([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vQueryLookupValue, [global::System.Runtime.InteropServices.In()] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);
        
        /// <summary>
        /// The default lookup type here is enumRelatedProjectLookups.eRelProjLookup_ExtKey rather
        /// than a plain key. A value passed without the enum is sent with that lookup type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027190)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RelatedProjectContext get_RelatedProjectContext([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelatedProjContextLookupValue, [global::System.Runtime.InteropServices.In()] enumRelatedProjectLookups eRelatedProjContectLookupType = enumRelatedProjectLookups.eRelProjLookup_ExtKey);
        
        /// <summary>
        /// The bool result comes back as a COM VARIANT_BOOL under default interface marshaling, so
        /// zero maps to false and any non-zero value to true. The single enumPermissions argument
        /// is passed by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027186)]
        public virtual extern bool get_IsPermitted([global::System.Runtime.InteropServices.In()] enumPermissions ePermission);
        
        /// <summary>
        /// This hidden accessor has the same two 32-bit integer keys as get_PermissionsForAttr but
        /// a different dispatch identifier. Passing arguments in the wrong order is not caught,
        /// because both are plain ints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027183)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern enumPermissions get_PermissionsForAttrType([global::System.Runtime.InteropServices.In()] int lReqTypeKey, [global::System.Runtime.InteropServices.In()] int lAttrKey);
        
        /// <summary>
        /// The method takes two 32-bit keys, lReqTypeKey first and then lAttrKey, and returns an
        /// enumPermissions value directly rather than an interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027182)]
        public virtual extern enumPermissions get_PermissionsForAttr([global::System.Runtime.InteropServices.In()] int lReqTypeKey, [global::System.Runtime.InteropServices.In()] int lAttrKey);
        
        /// <summary>
        /// This and the next two accessors each take only lReqTypeKey and return an enumPermissions
        /// value. They differ only in dispatch identifier.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027180)]
        public virtual extern enumPermissions get_PermissionsForReqText([global::System.Runtime.InteropServices.In()] int lReqTypeKey);
        
        /// <summary>
        /// Same shape as get_PermissionsForReqText: one 32-bit key in, one enumPermissions value
        /// out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027178)]
        public virtual extern enumPermissions get_PermissionsForReqName([global::System.Runtime.InteropServices.In()] int lReqTypeKey);
        
        /// <summary>
        /// Same single-key shape as the two accessors above, with its own dispatch identifier.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027176)]
        public virtual extern enumPermissions get_PermissionsForReqTraceability([global::System.Runtime.InteropServices.In()] int lReqTypeKey);
        
        /// <summary>
        /// This accessor is keyed by lDocTypeKey instead of a requirement type key. It returns an
        /// enumPermissions value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027173)]
        public virtual extern enumPermissions get_PermissionsForDocType([global::System.Runtime.InteropServices.In()] int lDocTypeKey);
        
        /// <summary>
        /// The method takes three 32-bit keys in the order requirement type, attribute, list item.
        /// All three are plain ints, so the order is not checked when the code compiles.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        public virtual extern enumPermissions get_PermissionsForListItemType([global::System.Runtime.InteropServices.In()] int lReqTypeKey, [global::System.Runtime.InteropServices.In()] int lAttrKey, [global::System.Runtime.InteropServices.In()] int lListItemKey);
        
        /// <summary>
        /// sPath is marshaled as a BSTR, and the method returns nothing. A failure shows up only as
        /// an exception converted from the HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809502)]
        public virtual extern  void Archive([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath);
        
        /// <summary>
        /// sDateToCheckAfter is an optional BSTR with no declared default, and the result is a
        /// 32-bit integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809503)]
        public virtual extern int UserNewDiscussions([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sDateToCheckAfter);
        
        /// <summary>
        /// The method takes a 32-bit key and an interface enum and returns a VARIANT_BOOL mapped to
        /// bool. sVersionNumber is an In/Out BSTR by reference, so the string the COM side leaves
        /// there replaces the caller's variable. C# allows omitting ref for such parameters on COM
        /// methods.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        public virtual extern bool get_IsInDB([global::System.Runtime.InteropServices.In()] int lKey, [global::System.Runtime.InteropServices.In()] enumInterfaceIdentifiers eInterfaceID, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sVersionNumber);
        
        /// <summary>
        /// The arguments match QueryValidate, but the result is a VARIANT returned as object. Its
        /// boxed managed type depends on what the COM side puts in the VARIANT, so callers must
        /// check the type before casting. oQueryDef is again copied back after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809505)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object QueryFetch([global::System.Runtime.InteropServices.In()] enumQueryBaseTypes eQueryBaseType, [global::System.Runtime.InteropServices.In()] enumQueryFormats eQueryFormat, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sQueryString, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object oQueryDef);
        
        /// <summary>
        /// This hidden member takes the same lookup pair as GetRequirement, and omitting the enum
        /// sends vReqLookupValue as a key. It returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809507)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern  void DeleteRequirement([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [global::System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// Optional arguments fall back to their declared defaults. For example,
        /// DeleteRequirementHierarchy(id) sends id with eReqLookup_Key, eDeleteFlag as
        /// eReqDelFlag_Empty, vNewParentLookupValue as Type.Missing, and vNewParentLookupType as
        /// eReqLookup_Key. The new-parent value and its lookup type are separate arguments, so set
        /// both when naming a parent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809508)]
        public virtual extern  void DeleteRequirementHierarchy([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eReqLookupType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumRequirementDeleteFlags.eReqDelFlag_Empty)] enumRequirementDeleteFlags eDeleteFlag, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vNewParentLookupValue, [global::System.Runtime.InteropServices.In()] enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// Only sName, sText and vReqTypeLookupValue are required. Omitted trailing arguments
        /// become eReqTypesLookups_Key, two empty BSTR version strings, a VARIANT holding the
        /// 16-bit integer 0 for the parent value, and eReqLookup_Empty for the parent lookup type.
        /// Arguments are positional, so naming a parent means passing or naming every optional
        /// argument before it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809510)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Requirement CreateRequirement([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqTypeLookupValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumReqTypesLookups.eReqTypesLookups_Key)] enumReqTypesLookups eReqTypeLookupType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionLabel, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionReason, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute((short)0)] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vParentReqLookupValue, [global::System.Runtime.InteropServices.In()] enumRequirementLookups eParentReqLookupType = enumRequirementLookups.eReqLookup_Empty);
        
        /// <summary>
        /// Omitted arguments default as follows: the lookup type to eReqsLookup_ReqTypeKey, eWeight
        /// to eReqWeight_Medium, eFlags to the zero value of enumRequirementFlags, lPageSize to
        /// 1000 and lPages to 2. So GetRequirements(typeKey) forwards (typeKey, ReqTypeKey, Medium,
        /// 0, 1000, 2). The result is wrapped as a Requirements interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809511)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Requirements GetRequirements([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqsLookupValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumRequirementsLookups.eReqsLookup_ReqTypeKey)] enumRequirementsLookups eReqsLookupType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumRequirementsWeights.eReqWeight_Medium)] enumRequirementsWeights eWeight, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] enumRequirementFlags eFlags, [global::System.Runtime.InteropServices.In()] int lPageSize = 1000, [global::System.Runtime.InteropServices.In()] int lPages = 2);
        
        /// <summary>
        /// The first two arguments and their default match GetRequirements, but the method returns
        /// a 32-bit integer instead of a collection wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809512)]
        public virtual extern int GetRequirementsCount([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqsLookupValue, [global::System.Runtime.InteropServices.In()] enumRequirementsLookups eReqsLookupType = enumRequirementsLookups.eReqsLookup_ReqTypeKey);
        
        /// <summary>
        /// eFlags is optional with no declared default value, so an omitted argument is sent as the
        /// enum's zero value. The lookup type defaults to eReqLookup_Key and the weight to
        /// eReqWeight_Medium.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809513)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Requirement GetRequirement([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eReqLookupType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumRequirementsWeights.eReqWeight_Medium)] enumRequirementsWeights eWeight, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] enumRequirementFlags eFlags);
        
        /// <summary>
        /// The method takes a single 32-bit key. It returns the item as an IDispatch-backed object,
        /// whose members are only reachable late-bound.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809514)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetDiscussionItem([global::System.Runtime.InteropServices.In()] int lKey);
        
        /// <summary>
        /// vValue is a required VARIANT, and the lookup enum defaults to eDiscussionsLookup_All.
        /// The result is wrapped as a Discussions interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809516)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Discussions GetDiscussions([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, [global::System.Runtime.InteropServices.In()] enumDiscussionsLookups eDiscussionsLookup = enumDiscussionsLookups.eDiscussionsLookup_All);
        
        /// <summary>
        /// bRevertAll defaults to false and is sent as a VARIANT_BOOL, so true travels as a
        /// non-zero value. The method returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809517)]
        public virtual extern  void Revert([global::System.Runtime.InteropServices.In()] bool bRevertAll = false);
        
        /// <summary>
        /// bRefreshAll defaults to false and is marshaled like Revert's flag. The two methods
        /// differ only in dispatch identifier and in what the COM side does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809518)]
        public virtual extern  void Refresh([global::System.Runtime.InteropServices.In()] bool bRefreshAll = false);
        
        /// <summary>
        /// The method takes no arguments. The only sign of failure is an exception converted from
        /// the HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809520)]
        public virtual extern  void Save();
        
        /// <summary>
        /// vBucketSweepOptionValue is a required VARIANT, and the option type defaults to
        /// eBucketSweepOpt_All. Pass the enum explicitly whenever the value means something
        /// narrower.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809521)]
        public virtual extern  void Sweep([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vBucketSweepOptionValue, [global::System.Runtime.InteropServices.In()] enumBucketSweepOptions eBucketSweepOptionType = enumBucketSweepOptions.eBucketSweepOpt_All);
        
        /// <summary>
        /// This parameterized property takes the same lookup pair and default as GetRequirement,
        /// but it has a different dispatch identifier and is called as an accessor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Requirement get_RequirementInBucket([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [global::System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// All three arguments are optional VARIANTs, and any omitted one is sent as Type.Missing.
        /// The result is a VARIANT returned as object, so its managed type varies with what the COM
        /// side returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809544)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Command([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vOne, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vTwo, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vThree);
        
        /// <summary>
        /// vValue and vValue2 are VARIANTs, and only vValue is required. The lookup type defaults
        /// to eUserLookups_Key. The bool result is mapped from a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809545)]
        public virtual extern bool ChangeLoggedInUser([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumUserLookups.eUserLookups_Key)] enumUserLookups eUserLookup, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue2);
        
        /// <summary>
        /// bLoadAllPackages defaults to false and is sent as a VARIANT_BOOL. The returned interface
        /// pointer is wrapped as RootPackage.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809629)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RootPackage GetRootPackage([global::System.Runtime.InteropServices.In()] bool bLoadAllPackages = false);
        
        /// <summary>
        /// lKey is a 32-bit key, and eWeight defaults to ePackageWeight_Empty. The result is
        /// wrapped as a Package interface.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809630)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Package GetPackage([global::System.Runtime.InteropServices.In()] int lKey, [global::System.Runtime.InteropServices.In()] enumPackageWeights eWeight = enumPackageWeights.ePackageWeight_Empty);
        
        /// <summary>
        /// The method takes no arguments. The result is wrapped as a Properties interface, not as a
        /// managed collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809660)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Properties GetCurrentUsers();
        
        /// <summary>
        /// The method takes a 32-bit key and returns a bool mapped from a VARIANT_BOOL, with zero
        /// meaning false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809662)]
        public virtual extern bool ValidPackage_([global::System.Runtime.InteropServices.In()] int lKey);
        
        /// <summary>
        /// The method takes no arguments and returns nothing, so any outcome has to be observed
        /// through other members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809745)]
        public virtual extern  void SyncRelatedProjectContexts();
        
        /// <summary>
        /// The first three parameters match CreateRequirement, but lDocKey, sBookMark and
        /// lDocPosition are required and come before the optional ones. A positional argument list
        /// written for CreateRequirement therefore does not fit this method. The trailing defaults
        /// are the same: empty BSTR version strings, a 16-bit zero parent VARIANT, and
        /// eReqLookup_Empty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809776)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Requirement CreateDocBasedRequirement([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sText, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqTypeLookupValue, [global::System.Runtime.InteropServices.In()] int lDocKey, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sBookMark, [global::System.Runtime.InteropServices.In()] int lDocPosition, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(enumReqTypesLookups.eReqTypesLookups_Key)] enumReqTypesLookups eReqTypeLookupType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionLabel, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionReason, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute((short)0)] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vParentReqLookupValue, [global::System.Runtime.InteropServices.In()] enumRequirementLookups eParentReqLookupType = enumRequirementLookups.eReqLookup_Empty);
        
        /// <summary>
        /// This getter shares its dispatch identifier with set_ClearQuestTool, which is how COM
        /// pairs the get and put halves of one property. No C# property is declared, so both halves
        /// are called as methods. The value is IDispatch, so it is used late-bound.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027670)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object get_ClearQuestTool();
        
        /// <summary>
        /// The setter takes its value by reference as an In/Out IDispatch. After the call, the
        /// caller's variable holds whatever reference the COM side left in it, which may differ
        /// from the one passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027670)]
        public virtual extern  void set_ClearQuestTool([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object p0);
    }
}
