/*
 * Declares the COM interface through which managed code reads and changes a single requirement
 * object that lives in an unmanaged server. The runtime supplies every member, forwarding each
 * call through the COM vtable in the order the members are declared here, so the declaration order
 * is part of the contract. Properties cover identity, version details, text, the owning document,
 * hierarchy and trace relationships, attribute values, revisions and permissions. Methods revert,
 * refresh, save, delete, reparent and renumber the object. Three placeholder members hold vtable
 * slots that no managed member occupies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
	/// <summary>
	/// No managed class implements this interface; a COM object is obtained elsewhere and cast to
	/// it, which queries for the interface identifier below. Because calls go through the vtable,
	/// inserting, removing or reordering members shifts every later slot and sends calls to the
	/// wrong native function. The hidden type flag only keeps the interface out of type browsers;
	/// it stays callable.
	/// </summary>
	[ComImport]
	[Guid("4EB96FCB-3F68-4E7C-8A1A-DCAE2F6799A3")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface Requirement___v0
	{
		/// <summary>
		/// DispId 0 is the standard COM default member, so late-bound callers that use the object
		/// as a value get ClassName.
		/// </summary>
		[DispId(0)]
		string ClassName
		{
			// InternalCall with Runtime code type tells the CLR to supply the body by marshaling
			// into the COM object, and the same pairing appears on every accessor and method in
			// this interface.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(0)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// DispIds here are not in declaration order; for example, 1745027174 comes before
		/// 1745027173. They matter only to late-bound IDispatch callers, and vtable calls ignore
		/// them, so they give no reason to reorder members.
		/// </summary>
		[DispId(1745027174)]
		string ClassVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1745027174)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027173)]
		string ClassDescription
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027173)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027172)]
		int ClassID
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027172)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
		}

		/// <summary>
		/// The indexer is emitted under the name Tag, so COM and Visual Basic callers see a
		/// parameterized Tag property. The enumTagFormat argument picks the format of the returned
		/// text and defaults to eTagFormat_Tag when a caller that honours optional parameters
		/// leaves it out.
		/// </summary>
		[IndexerName("Tag")]
		[DispId(1745027171)]
		string this[[In] enumTagFormat eTagFormat = enumTagFormat.eTagFormat_Tag]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027171)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027170)]
		bool IsRoot
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027170)]
			get;
		}

		[DispId(1745027169)]
		int ReqTypeKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027169)]
			get;
		}

		/// <summary>
		/// Returning UnmanagedType.Interface means the native interface pointer is wrapped in a
		/// runtime callable wrapper typed as ReqType; a null pointer comes back as null.
		/// </summary>
		[DispId(1745027168)]
		ReqType ReqType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027168)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027167)]
		int DocKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027167)]
			get;
		}

		[DispId(1745027166)]
		string VersionNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027166)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027165)]
		string NextVersionNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027165)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// VersionLabel has both a getter and a setter, and the setter passes the managed string in
		/// as a BSTR. Name, Text, VersionReason, DocPosition and TableFlag are the other properties
		/// with setters; everything else is read-only through this interface.
		/// </summary>
		[DispId(1745027164)]
		string VersionLabel
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027164)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027164)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027163)]
		int VersionUserKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027163)]
			get;
		}

		[DispId(1745027162)]
		User VersionUser
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027162)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The date and time are returned as a string rather than a DateTime, so callers must parse
		/// the text themselves.
		/// </summary>
		[DispId(1745027161)]
		string VersionDateTime
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027161)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027160)]
		string VersionReason
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027160)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027160)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027159)]
		int Key
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027159)]
			get;
		}

		[DispId(1745027158)]
		string GUID
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027158)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027156)]
		int Level
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027156)]
			get;
		}

		[DispId(1745027155)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027155)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027155)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027153)]
		string Text
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027153)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027153)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027151)]
		int TextHash
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027151)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
		}

		[DispId(1745027150)]
		bool TextContainsNonTextData
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1745027150)]
			get;
		}

		[DispId(1745027147)]
		bool IsDocTextCurrent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027147)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
		}

		[DispId(1745027146)]
		string Bookmark
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027146)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027145)]
		bool IsDocBased
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027145)]
			get;
		}

		[DispId(1745027144)]
		int DocPosition
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027144)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027144)]
			[param: In]
			set;
		}

		[DispId(1745027143)]
		Document Document
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027143)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027142)]
		bool IsModified
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027142)]
			get;
		}

		[DispId(1745027141)]
		Context Context
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1745027141)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027140)]
		bool IsNew
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027140)]
			get;
		}

		/// <summary>
		/// SpecialName with the get_ prefix makes this a parameterized property getter. lCount is
		/// marshaled both in and out, so the callee may write a new value back into the caller's
		/// variable. When it is omitted it defaults to 0, and C# may drop the ref keyword for this
		/// COM call. get_HasChildren, get_HasTracesTo and get_HasTracesFrom follow the same
		/// pattern.
		/// </summary>
		[DispId(1745027139)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		bool get_HasParent([In][Out][Optional][DefaultParameterValue(0)] ref int lCount);

		[DispId(1745027138)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		bool get_HasChildren([In][Out][Optional][DefaultParameterValue(0)] ref int lCount);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1745027137)]
		[SpecialName]
		bool get_HasTracesTo([In][Out][Optional][DefaultParameterValue(0)] ref int lCount);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(1745027136)]
		bool get_HasTracesFrom([In][Optional][DefaultParameterValue(0)][Out] ref int lCount);

		[DispId(1745027135)]
		Relationships TracesTo
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027135)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027134)]
		Relationships TracesFrom
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027134)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027133)]
		Relationships Children
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027133)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// eWeight is optional but has no declared default, so a C# caller that omits it sends the
		/// enum value 0.
		/// </summary>
		[DispId(1745027132)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Relationship get_Parent([In][Optional] enumRequirementsWeights eWeight);

		/// <summary>
		/// The result is marshaled as IDispatch and typed as object, so callers must cast it or use
		/// late binding to reach its members.
		/// </summary>
		[DispId(1745027131)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_Relationships([In][Optional] enumRelationshipDirections eRelDirections);

		[DispId(1745027130)]
		AttrValues AttrValues
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027130)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027129)]
		Revisions Revisions
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027129)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The lookup value is passed as a VARIANT, and eRevLookupType tells the server how to read
		/// it. With the default eRevLookup_RevNumber the value is treated according to that lookup
		/// kind; passing a value whose type does not match the chosen kind is resolved by the
		/// server, not here.
		/// </summary>
		[DispId(1745027128)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		Revision get_Revision([In][MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In] enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);

		/// <summary>
		/// This follows the same VARIANT-plus-lookup-kind pattern as get_Revision, except the
		/// default kind is eAttrValueLookup_Key.
		/// </summary>
		[DispId(1745027127)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		AttrValue get_AttrValue([In][MarshalAs(UnmanagedType.Struct)] object vAttrValLookupValue, [In] enumAttrValueLookups eAttrValLookupType = enumAttrValueLookups.eAttrValueLookup_Key);

		/// <summary>
		/// get_Child, get_TraceTo and get_TraceFrom share one signature: a VARIANT lookup value
		/// plus an enumRelationshipLookups kind, which defaults to eRelLookup_DerivedKey when
		/// omitted.
		/// </summary>
		[DispId(1745027126)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Relationship get_Child([In][MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In] enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

		[DispId(1745027125)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Relationship get_TraceTo([In][MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In] enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1745027124)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Relationship get_TraceFrom([In][MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In] enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

		[DispId(1610809449)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Discussions GetDiscussions();

		[DispId(1745027123)]
		Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027123)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027122)]
		Project Project
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027122)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This permission check is hidden from type browsers but can still be called. It takes one
		/// enumPermissions value and returns a bool.
		/// </summary>
		[DispId(1745027121)]
		[SpecialName]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_IsPermitted([In] enumPermissions ePermission);

		/// <summary>
		/// ePermissionFor is passed by reference in both directions, so the call may overwrite the
		/// caller's enum variable with a different enumPermissionTypes value.
		/// </summary>
		[DispId(1745027120)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		bool get_IsPermittedFor([In] enumPermissions ePermission, [In][Out] ref enumPermissionTypes ePermissionFor);

		[DispId(1745027119)]
		enumPermissions Permissions
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027119)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			get;
		}

		/// <summary>
		/// As with get_IsPermittedFor, the enumPermissionTypes argument is in/out and may be
		/// changed by the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(1745027118)]
		enumPermissions get_PermissionsFor([In][Out] ref enumPermissionTypes ePermissionFor);

		[DispId(1745027117)]
		enumRequirementsWeights Weight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027117)]
			get;
		}

		[DispId(1745027116)]
		string WeightName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027116)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027115)]
		string State
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027115)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027114)]
		string DBState
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027114)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027113)]
		enumRequirementFlags Flags
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027113)]
			get;
		}

		/// <summary>
		/// bRevertAll defaults to false, so a bare Revert() call passes false to the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809450)]
		void Revert([In] bool bRevertAll = false);

		/// <summary>
		/// The omitted optional weight has no declared default, so it is sent as the enum value 0.
		/// </summary>
		[DispId(1610809451)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Refresh([Optional][In] enumRequirementsWeights eReqWeight);

		[DispId(1610809453)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809455)]
		void Delete();

		/// <summary>
		/// Three optional parameters: the flag defaults to eReqDelFlag_Empty, the lookup type
		/// defaults to eReqLookup_Key, and the new-parent lookup value is a VARIANT. Because that
		/// value has no default, C# passes Type.Missing when it is omitted, which reaches the
		/// server as a missing-parameter VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809457)]
		void DeleteRequirementHierarchy([Optional][DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)][In] enumRequirementDeleteFlags eDeleteFlag, [Optional][MarshalAs(UnmanagedType.Struct), In] object vNewParentLookupValue, [In] enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);

		/// <summary>
		/// Both enum arguments are required. The result comes back as an IDispatch object whose
		/// concrete interface is not declared here.
		/// </summary>
		[DispId(1610809459)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Display([In] enumDisplayModes eDisplayMode, [In] enumDisplayTypes eDisplayType);

		/// <summary>
		/// The parent is found from a VARIANT lookup value, read according to eReqLookupType, which
		/// defaults to eReqLookup_Key. The call returns a Requirement interface rather than this
		/// one.
		/// </summary>
		[DispId(1610809460)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirement AssignParent([In][MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);

		/// <summary>
		/// RefCount and BaseRefCount are hidden read-only integers. This interface sets no limits
		/// on their values.
		/// </summary>
		[DispId(1745027085)]
		int RefCount
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1745027085)]
			get;
		}

		[DispId(1745027084)]
		int BaseRefCount
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[DispId(1745027084)]
			get;
		}

		/// <summary>
		/// This placeholder fills vtable slots so that SuspectDateTime and the members after it
		/// line up with their native positions. It has no DispId and no runtime binding, must not
		/// be called, and must stay between BaseRefCount and SuspectDateTime.
		/// </summary>
		[SpecialName]
		void _VtblGap79_3();

		[DispId(1745027245)]
		string SuspectDateTime
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027245)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// StateCode returns the state as an enumContextStates value, while State and DBState
		/// return strings.
		/// </summary>
		[DispId(1745027239)]
		enumContextStates StateCode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027239)]
			get;
		}

		[DispId(1745027192)]
		enumElementTypes ElementType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027192)]
			get;
		}

		/// <summary>
		/// The result is typed as _iPackage and is marshaled as an interface pointer.
		/// </summary>
		[DispId(1745027191)]
		_iPackage Package
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027191)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027189)]
		int PackageKey
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027189)]
			get;
		}

		/// <summary>
		/// This placeholder reserves 4 slots. It keeps SuspectDateTime through PackageKey and
		/// the members after it at their native offsets, so it must stay between PackageKey and
		/// DeleteDocBasedRequirement.
		/// </summary>
		[SpecialName]
		void _VtblGap87_4();

		/// <summary>
		/// This hidden method has the same parameter shape and defaults as
		/// DeleteRequirementHierarchy: the flag defaults to eReqDelFlag_Empty, the lookup value is
		/// an optional VARIANT, and the lookup type defaults to eReqLookup_Key.
		/// </summary>
		[DispId(1610809577)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void DeleteDocBasedRequirement([In][Optional][DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] enumRequirementDeleteFlags eDeleteFlag, [MarshalAs(UnmanagedType.Struct), Optional, In] object vNewParentLookupValue, [In] enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);

		/// <summary>
		/// TableFlag is readable and writable; the setter passes an enumRequirementTableFlags value
		/// in.
		/// </summary>
		[DispId(1745027246)]
		enumRequirementTableFlags TableFlag
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027246)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[DispId(1745027246)]
			[param: In]
			set;
		}

		/// <summary>
		/// This placeholder also holds vtable slots, keeping Renumber at its native position. It
		/// must not be called or moved away from between TableFlag and Renumber.
		/// </summary>
		[SpecialName]
		void _VtblGap94_3();

		/// <summary>
		/// Both arguments are optional. The position lookup value is a VARIANT that becomes
		/// Type.Missing when omitted, and its lookup kind defaults to eReqLookup_Key. The result is
		/// returned as a Requirement interface.
		/// </summary>
		[DispId(1610809637)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirement Renumber([In][Optional][MarshalAs(UnmanagedType.Struct)] object vReqPositionAfterLookupValue, [In] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);
	}
}
