/*
 * Declares a COM interface through which managed code calls an unmanaged requirement object.
 * Casting a runtime callable wrapper to this interface queries the object for the interface's
 * GUID. Each call then goes through the vtable slot that matches the member's position in the
 * declaration. Members cover identity and version data, text and document placement, parent, child
 * and trace relationships, attribute values, revisions, permission checks, and calls that revert,
 * refresh, save, delete, reparent or renumber. Parameterized getters appear as get_ methods,
 * lookups pair a VARIANT value with an enum naming its kind, and gap members keep later slots
 * aligned, so members must not be reordered, added or removed.
 */
namespace ReqPro40 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats the interface as dual. Vtable calls
    /// start after the seven IUnknown and IDispatch slots, and each DispId serves late-bound
    /// IDispatch callers. FHidden only hides a type or member in type-library browsers; it does not
    /// stop anyone calling it. If the object does not answer QueryInterface for this GUID, the cast
    /// fails with InvalidCastException.
    /// </summary>
    [ComImport()]
    [Guid("FFB49147-DAA1-444F-A862-9FBC61C446BC")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Requirement___v1 {
        
        /// <summary>
        /// DispId 0 is the IDispatch default member, so a late-bound caller that reads the object
        /// as a value without naming a member gets ClassName.
        /// </summary>
        [DispId(0)]
        string ClassName {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// String results come back as BSTRs; the marshaler copies each into a managed string and
        /// frees the BSTR, so callers own nothing unmanaged afterwards.
        /// </summary>
        [DispId(1745027174)]
        string ClassVersion {
            [DispId(1745027174)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027173)]
        string ClassDescription {
            [DispId(1745027173)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027172)]
        int ClassID {
            [DispId(1745027172)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// IndexerName makes this indexer appear to reflection and to other languages as a property
        /// named Tag with one argument. In C# it is read as obj[format]. The declared default
        /// eTagFormat_Tag matters to callers whose language lets the argument be dropped.
        /// </summary>
        [IndexerName("Tag")]
        [DispId(1745027171)]
        string this[[In()] enumTagFormat eTagFormat = ReqPro40.enumTagFormat.eTagFormat_Tag] {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027171)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A bool member without MarshalAs crosses the boundary as a VARIANT_BOOL, which is the
        /// default for COM interface members.
        /// </summary>
        [DispId(1745027170)]
        bool IsRoot {
            [DispId(1745027170)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027169)]
        int ReqTypeKey {
            [DispId(1745027169)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Interface-typed results arrive as interface pointers and are wrapped in runtime callable
        /// wrappers, so they can be used directly as the named ReqPro40 types.
        /// </summary>
        [DispId(1745027168)]
        ReqPro40.ReqType ReqType {
            [DispId(1745027168)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027167)]
        int DocKey {
            [DispId(1745027167)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027166)]
        string VersionNumber {
            [DispId(1745027166)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027165)]
        string NextVersionNumber {
            [DispId(1745027165)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027164)]
        string VersionLabel {
            [DispId(1745027164)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The setter shares the getter's DispId but takes the next vtable slot after it. For
            // the call, the string is copied into a BSTR, which the marshaler frees once the call
            // returns.
            [DispId(1745027164)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027163)]
        int VersionUserKey {
            [DispId(1745027163)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027162)]
        ReqPro40.User VersionUser {
            [DispId(1745027162)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027161)]
        string VersionDateTime {
            [DispId(1745027161)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027160)]
        string VersionReason {
            [DispId(1745027160)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The BSTR handling and slot order here match the VersionLabel setter.
            [DispId(1745027160)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027159)]
        int Key {
            [DispId(1745027159)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027158)]
        string GUID {
            [DispId(1745027158)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027156)]
        int Level {
            [DispId(1745027156)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027155)]
        string Name {
            [DispId(1745027155)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027155)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027153)]
        string Text {
            [DispId(1745027153)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027153)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        
        [DispId(1745027151)]
        int TextHash {
            [DispId(1745027151)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027150)]
        bool TextContainsNonTextData {
            [DispId(1745027150)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027147)]
        bool IsDocTextCurrent {
            [DispId(1745027147)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027146)]
        string Bookmark {
            [DispId(1745027146)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027145)]
        bool IsDocBased {
            [DispId(1745027145)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// DocPosition is a read-write int, so it uses two consecutive slots, getter first, and
        /// needs no string marshaling.
        /// </summary>
        [DispId(1745027144)]
        int DocPosition {
            [DispId(1745027144)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1745027144)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        [DispId(1745027143)]
        Document Document {
            [DispId(1745027143)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027142)]
        bool IsModified {
            [DispId(1745027142)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027141)]
        Context Context {
            [DispId(1745027141)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027140)]
        bool IsNew {
            [DispId(1745027140)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of a parameterized property
        /// HasParent, which C# cannot declare, so C# code calls the method directly. lCount is
        /// passed [In, Out] by reference: its value goes in, and whatever the object writes back
        /// replaces it. Left out, it starts as 0.
        /// </summary>
        [DispId(1745027139)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        bool get_HasParent([In()] [Out()] [Optional()] [DefaultParameterValue(0)] ref int lCount);
        
        /// <summary>
        /// Called the same way as get_HasParent; the two trace getters below follow the same
        /// pattern with their own DispIds.
        /// </summary>
        [DispId(1745027138)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        bool get_HasChildren([In()] [Out()] [Optional()] [DefaultParameterValue(0)] ref int lCount);
        
        [DispId(1745027137)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        bool get_HasTracesTo([In()] [Out()] [Optional()] [DefaultParameterValue(0)] ref int lCount);
        
        [DispId(1745027136)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        bool get_HasTracesFrom([In()] [Out()] [Optional()] [DefaultParameterValue(0)] ref int lCount);
        
        [DispId(1745027135)]
        ReqPro40.Relationships TracesTo {
            [DispId(1745027135)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027134)]
        ReqPro40.Relationships TracesFrom {
            [DispId(1745027134)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027133)]
        ReqPro40.Relationships Children {
            [DispId(1745027133)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// eWeight is [Optional] with no DefaultParameterValue, so a C# caller that leaves it out
        /// passes the enum's zero value.
        /// </summary>
        [DispId(1745027132)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        ReqPro40.Relationship get_Parent([In()] [Optional()] ReqPro40.enumRequirementsWeights eWeight);
        
        /// <summary>
        /// The result is typed only as an IDispatch object, not a specific interface. Callers must
        /// cast it, which issues a QueryInterface, or bind to it late.
        /// </summary>
        [DispId(1745027131)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [SpecialName()]
        object get_Relationships([In()] [Optional()] ReqPro40.enumRelationshipDirections eRelDirections);
        
        [DispId(1745027130)]
        ReqPro40.AttrValues AttrValues {
            [DispId(1745027130)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027129)]
        ReqPro40.Revisions Revisions {
            [DispId(1745027129)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// vRevLookupValue is marshaled as a VARIANT, so any boxed value is converted to the
        /// matching VARIANT type. For example, get_Revision(3) sends a VARIANT holding the int 3
        /// together with eRevLookup_RevNumber, the default for eRevLookupType.
        /// </summary>
        [DispId(1745027128)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        ReqPro40.Revision get_Revision([In()] [MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In()] ReqPro40.enumRevisionLookups eRevLookupType = ReqPro40.enumRevisionLookups.eRevLookup_RevNumber);
        
        /// <summary>
        /// Same value-plus-kind pair as get_Revision, but when the second argument is left out the
        /// kind sent is eAttrValueLookup_Key.
        /// </summary>
        [DispId(1745027127)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        ReqPro40.AttrValue get_AttrValue([In()] [MarshalAs(UnmanagedType.Struct)] object vAttrValLookupValue, [In()] ReqPro40.enumAttrValueLookups eAttrValLookupType = ReqPro40.enumAttrValueLookups.eAttrValueLookup_Key);
        
        /// <summary>
        /// This lookup and the two trace lookups below send eRelLookup_DerivedKey as the kind when
        /// the second argument is left out. The value itself is always required.
        /// </summary>
        [DispId(1745027126)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        ReqPro40.Relationship get_Child([In()] [MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In()] ReqPro40.enumRelationshipLookups eRelLookupType = ReqPro40.enumRelationshipLookups.eRelLookup_DerivedKey);
        
        [DispId(1745027125)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        ReqPro40.Relationship get_TraceTo([In()] [MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In()] ReqPro40.enumRelationshipLookups eRelLookupType = ReqPro40.enumRelationshipLookups.eRelLookup_DerivedKey);
        
        [DispId(1745027124)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        ReqPro40.Relationship get_TraceFrom([In()] [MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In()] ReqPro40.enumRelationshipLookups eRelLookupType = ReqPro40.enumRelationshipLookups.eRelLookup_DerivedKey);
        
        /// <summary>
        /// A plain method rather than a property getter, so it has no get_ prefix or SpecialName,
        /// and late-bound callers invoke it as a method.
        /// </summary>
        [DispId(1610809449)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Discussions GetDiscussions();
        
        [DispId(1745027123)]
        ReqPro40.Application Application {
            [DispId(1745027123)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027122)]
        ReqPro40.Project Project {
            [DispId(1745027122)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ePermission goes in by value only. get_IsPermittedFor below differs by also carrying a
        /// permission type in and out through a reference.
        /// </summary>
        [DispId(1745027121)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool get_IsPermitted([In()] ReqPro40.enumPermissions ePermission);
        
        /// <summary>
        /// ePermissionFor is [In, Out] by reference with no default, so the caller must supply it.
        /// After the call, it holds whatever the object wrote back.
        /// </summary>
        [DispId(1745027120)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        bool get_IsPermittedFor([In()] ReqPro40.enumPermissions ePermission, [Out()] [In()] ref ReqPro40.enumPermissionTypes ePermissionFor);
        
        [DispId(1745027119)]
        ReqPro40.enumPermissions Permissions {
            [DispId(1745027119)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// Uses the same in-out ePermissionFor as get_IsPermittedFor, but returns the permissions
        /// value itself instead of a yes-or-no result.
        /// </summary>
        [DispId(1745027118)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        ReqPro40.enumPermissions get_PermissionsFor([Out()] [In()] ref ReqPro40.enumPermissionTypes ePermissionFor);
        
        [DispId(1745027117)]
        ReqPro40.enumRequirementsWeights Weight {
            [DispId(1745027117)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027116)]
        string WeightName {
            [DispId(1745027116)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027115)]
        string State {
            [DispId(1745027115)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027114)]
        string DBState {
            [DispId(1745027114)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027113)]
        ReqPro40.enumRequirementFlags Flags {
            [DispId(1745027113)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// bRevertAll defaults to false, so Revert() with no argument sends false as a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610809450)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Revert([In()] bool bRevertAll = false);
        
        /// <summary>
        /// eReqWeight is [Optional] with no declared default, so leaving it out from C# sends the
        /// enum's zero value, as with get_Parent.
        /// </summary>
        [DispId(1610809451)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh([In()] [Optional()] ReqPro40.enumRequirementsWeights eReqWeight);
        
        /// <summary>
        /// No member here uses PreserveSig, so a failing HRESULT from Save or any other call is
        /// raised as a managed exception rather than returned.
        /// </summary>
        [DispId(1610809453)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        
        [DispId(1610809455)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Delete();
        
        /// <summary>
        /// Each argument can be left out. eDeleteFlag falls back to eReqDelFlag_Empty,
        /// vNewParentLookupValue is an optional VARIANT, and its kind falls back to eReqLookup_Key.
        /// The three values always travel in this order, so a caller passing only a new parent must
        /// still fill the earlier flag position, for example by naming the argument.
        /// </summary>
        [DispId(1610809457)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteRequirementHierarchy([In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementDeleteFlags.eReqDelFlag_Empty)] ReqPro40.enumRequirementDeleteFlags eDeleteFlag, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vNewParentLookupValue, [In()] ReqPro40.enumRequirementLookups vNewParentLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// Both enum arguments are required. As with get_Relationships, the result is an untyped
        /// IDispatch object that callers must cast or bind late.
        /// </summary>
        [DispId(1610809459)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Display([In()] ReqPro40.enumDisplayModes eDisplayMode, [In()] ReqPro40.enumDisplayTypes eDisplayType);
        
        /// <summary>
        /// Returns the Requirement type rather than this interface. If eReqLookupType is left out,
        /// the value is sent with eReqLookup_Key as its kind.
        /// </summary>
        [DispId(1610809460)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement AssignParent([In()] [MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In()] ReqPro40.enumRequirementLookups eReqLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
        
        [DispId(1745027085)]
        int RefCount {
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [DispId(1745027084)]
        int BaseRefCount {
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// Reserves three vtable slots so that SuspectDateTime and every member after it line up
        /// with the object's layout. It has no DispId, and removing or moving it shifts every later
        /// slot by three.
        /// </summary>
        [SpecialName()]
        void _VtblGap79_3();
        
        [DispId(1745027245)]
        string SuspectDateTime {
            [DispId(1745027245)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// StateCode and ElementType return enum values read straight from the vtable call with no
        /// marshaling attribute, because enums cross as their underlying integer.
        /// </summary>
        [DispId(1745027239)]
        ReqPro40.enumContextStates StateCode {
            [DispId(1745027239)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027192)]
        ReqPro40.enumElementTypes ElementType {
            [DispId(1745027192)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(1745027191)]
        ReqPro40._iPackage Package {
            [DispId(1745027191)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027189)]
        int PackageKey {
            [DispId(1745027189)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Reserves four more vtable slots ahead of DeleteDocBasedRequirement. Removing it shifts
        /// every later slot by four.
        /// </summary>
        [SpecialName()]
        void _VtblGap87_4();
        
        /// <summary>
        /// Takes the same arguments with the same defaults as DeleteRequirementHierarchy, but it is
        /// hidden and has its own DispId, so late-bound callers reach a separate member.
        /// </summary>
        [DispId(1610809577)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void DeleteDocBasedRequirement([In()] [Optional()] [DefaultParameterValue(ReqPro40.enumRequirementDeleteFlags.eReqDelFlag_Empty)] ReqPro40.enumRequirementDeleteFlags eDeleteFlag, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vNewParentLookupValue, [In()] ReqPro40.enumRequirementLookups vNewParentLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
        
        /// <summary>
        /// TableFlag is read-write, so its getter and setter take two consecutive slots, and both
        /// sit ahead of the three-slot gap that follows.
        /// </summary>
        [DispId(1745027246)]
        ReqPro40.enumRequirementTableFlags TableFlag {
            [DispId(1745027246)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1745027246)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Reserves three slots between TableFlag's setter and Renumber. Renumber's slot depends on
        /// this gap staying exactly three wide and in this position.
        /// </summary>
        [SpecialName()]
        void _VtblGap94_3();
        
        /// <summary>
        /// Both arguments may be left out: the position value is an optional VARIANT, and its kind
        /// falls back to eReqLookup_Key. Like AssignParent, it returns the Requirement type rather
        /// than this interface.
        /// </summary>
        [DispId(1610809637)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement Renumber([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vReqPositionAfterLookupValue, [In()] ReqPro40.enumRequirementLookups eReqLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key);
    }
}
