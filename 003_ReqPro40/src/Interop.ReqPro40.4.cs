/*
 * Declares the managed view of a COM project interface, so .NET code can drive an existing COM
 * server through a runtime-callable wrapper. Every member is a bodiless InternalCall declaration:
 * the runtime forwards each call to the COM object and converts arguments and results as each
 * MarshalAs says (BStr to string, Struct to a VARIANT held in object, Interface or IDispatch to an
 * interface pointer). Most members are property accessors, parameterized getters exposed as get_
 * methods, lookups that pair a VARIANT value with an enum saying how to read it, and actions such
 * as saving, refreshing and creating requirements. Because the interface is dual by default, the
 * order in which members are declared fixes the vtable slot each call lands in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
	/// <summary>
	/// ComImport with this Guid makes a cast of a COM object to this type run QueryInterface for
	/// that IID. TypeLibType(16) is TypeLibTypeFlags.FHidden. ComConversionLoss records that some
	/// type library information could not be carried into this declaration. No InterfaceType
	/// attribute is given, so the interface is treated as dual, and member order must match the COM
	/// vtable: inserting, removing or reordering members shifts every later slot and sends calls to
	/// the wrong method.
	/// </summary>
	[ComImport]
	[TypeLibType(16)]
	[Guid("926CE2F3-06CE-4623-9B2B-030D10998908")]
	[ComConversionLoss]
	public interface Project___v1
	{
		/// <summary>
		/// Read-only. TypeLibFunc(64) on the getter is TypeLibFuncFlags.FHidden, which hides it
		/// from browsers but still leaves it callable. The same flag appears on other hidden
		/// members below.
		/// </summary>
		[DispId(1745027221)]
		Application Application
		{
			[DispId(1745027221)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Takes no arguments, so the project it acts on comes from state inside the COM object and
		/// not from the caller.
		/// </summary>
		[DispId(1610809495)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CloseProject();

		[DispId(1610809496)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Project OpenProject();

		/// <summary>
		/// DispId 0 makes this the default member, so a late-bound caller that reads the object's
		/// value without naming a member gets ClassName. TypeLibFunc(576) is FHidden plus
		/// FUiDefault.
		/// </summary>
		[DispId(0)]
		string ClassName
		{
			[DispId(0)]
			[TypeLibFunc(576)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027219)]
		string ClassVersion
		{
			[DispId(1745027219)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027218)]
		string ClassDescription
		{
			[DispId(1745027218)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027217)]
		int ClassID
		{
			[DispId(1745027217)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// C# cannot declare a named property that takes arguments, so this type library property,
		/// keyed by a requirement type key, is exposed as the indexer. IndexerName keeps its
		/// metadata name as PermissionsForReqType, which means reflection and other languages see
		/// get_PermissionsForReqType, while C# callers write project[key].
		/// </summary>
		[IndexerName("PermissionsForReqType")]
		[DispId(1745027216)]
		enumPermissions this[[In] int lReqTypeKey]
		{
			[DispId(1745027216)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns an int result for the query string. oQueryDef is an in/out IDispatch passed by
		/// reference, so the server can place a different object in the caller's variable.
		/// QueryFetch below takes the same four parameters.
		/// </summary>
		[DispId(1610809497)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int QueryValidate([In] enumQueryBaseTypes eQueryBaseType, [In] enumQueryFormats eQueryFormat, [In] [MarshalAs(UnmanagedType.BStr)] string sQueryString, [Optional] [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object oQueryDef);

		[DispId(1610809498)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RefreshSecurity();

		/// <summary>
		/// Each property read is a separate COM call that returns an interface pointer wrapped in a
		/// runtime-callable wrapper.
		/// </summary>
		[DispId(1745027215)]
		Users Users
		{
			[DispId(1745027215)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-write. [param: In] on the setter means the value is marshaled only into the COM
		/// object and nothing is copied back.
		/// </summary>
		[DispId(1745027214)]
		bool AutoSuspect
		{
			[DispId(1745027214)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027214)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027213)]
		bool LogRelationshipRevisions
		{
			[DispId(1745027213)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027213)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// SpecialName marks a type library property accessor that takes arguments, which C# can
		/// only express as a method. vUserLookupValue travels as a VARIANT, so it can hold whatever
		/// kind of value the chosen eUserLookupType needs. Omitting the lookup type passes
		/// eUserLookups_Key. The same value-plus-lookup-type pattern repeats in get_ReqType,
		/// get_Group, get_DocType, get_Document, get_View, get_Query and the requirement getters.
		/// </summary>
		[DispId(1745027212)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		User get_User([In][MarshalAs(UnmanagedType.Struct)] object vUserLookupValue, [In] enumUserLookups eUserLookupType = enumUserLookups.eUserLookups_Key);

		[DispId(1745027211)]
		ReqTypes ReqTypes
		{
			[DispId(1745027211)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Hidden accessor returning a raw IDispatch as object, so callers must cast or late-bind
		/// to use it. Because vValue is an [Optional] object, C# callers may omit it, and
		/// Type.Missing is then passed. get_DataServices below follows the same shape.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(1745027210)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_QueryEngine([In][Optional][MarshalAs(UnmanagedType.Struct)] object vValue);

		[DispId(1745027208)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_DataServices([In][Optional][MarshalAs(UnmanagedType.Struct)] object vValue);

		/// <summary>
		/// Omitting the lookup type passes eReqTypesLookups_Key.
		/// </summary>
		[DispId(1745027207)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReqType get_ReqType([In][MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In] enumReqTypesLookups eReqTypeLookupType = enumReqTypesLookups.eReqTypesLookups_Key);

		[DispId(1745027206)]
		Groups Groups
		{
			[DispId(1745027206)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027205)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Group get_Group([In][MarshalAs(UnmanagedType.Struct)] object vGroupLookupValue, [In] enumGroupLookups eGroupLookupType = enumGroupLookups.eGroupLookups_Key);

		[DispId(1745027204)]
		DocTypes DocTypes
		{
			[DispId(1745027204)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027203)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		DocType get_DocType([In][MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In] enumDocTypesLookups eDocTypeLookupType = enumDocTypesLookups.eDocTypesLookups_Key);

		[DispId(1745027202)]
		Revisions Revisions
		{
			[DispId(1745027202)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Unlike most lookups here, the default lookup type is eRevLookup_RevNumber, not a key.
		/// Callers who pass a key must therefore name the lookup type explicitly.
		/// </summary>
		[DispId(1745027201)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Revision get_Revision([In][MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In] enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);

		[DispId(1745027200)]
		EMail EMail
		{
			[DispId(1745027200)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027198)]
		Documents Documents
		{
			[DispId(1745027198)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027197)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document get_Document([In][MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In] enumDocumentLookups eDocLookupType = enumDocumentLookups.eDocLookup_Key);

		/// <summary>
		/// Typed only as an IDispatch object, so its members are reachable only through late
		/// binding or a cast.
		/// </summary>
		[DispId(1745027196)]
		object DBProperties
		{
			[DispId(1745027196)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1745027195)]
		Views Views
		{
			[DispId(1745027195)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027194)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		View get_View([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);

		/// <summary>
		/// The enum is passed by reference in and out, so the server may change the caller's
		/// variable during the call.
		/// </summary>
		[DispId(1610809499)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DropObjects([In][Out] ref enumInterfaceIdentifiers eInterfaceID);

		[DispId(1745027193)]
		Queries Queries
		{
			[DispId(1745027193)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027192)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Query get_Query([In][MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, [In] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);

		[DispId(1745027191)]
		RelatedProjectContexts RelatedProjectContexts
		{
			[DispId(1745027191)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The default lookup type is eRelProjLookup_ExtKey, not a plain key. Callers using named
		/// arguments must spell the second parameter exactly as declared,
		/// eRelatedProjContectLookupType.
		/// </summary>
		[DispId(1745027190)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		RelatedProjectContext get_RelatedProjectContext([In][MarshalAs(UnmanagedType.Struct)] object vRelatedProjContextLookupValue, [In] enumRelatedProjectLookups eRelatedProjContectLookupType = enumRelatedProjectLookups.eRelProjLookup_ExtKey);

		/// <summary>
		/// Returns a Project from this interface. The relation between that object and the one
		/// queried is decided by the server.
		/// </summary>
		[DispId(1745027189)]
		Project Project
		{
			[DispId(1745027189)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027188)]
		enumPermissions Permissions
		{
			[DispId(1745027188)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Takes one enumPermissions value and returns a bool, which gives a single-permission test
		/// alongside the Permissions property.
		/// </summary>
		[DispId(1745027186)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_IsPermitted([In] enumPermissions ePermission);

		/// <summary>
		/// Hidden, and it has the same parameter list as get_PermissionsForAttr below. The two have
		/// distinct DispIds, so they are separate server members, and swapping one for the other
		/// calls a different implementation.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(1745027183)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForAttrType([In] int lReqTypeKey, [In] int lAttrKey);

		[DispId(1745027182)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForAttr([In] int lReqTypeKey, [In] int lAttrKey);

		[DispId(1745027180)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForReqText([In] int lReqTypeKey);

		[DispId(1745027178)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForReqName([In] int lReqTypeKey);

		[DispId(1745027176)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForReqTraceability([In] int lReqTypeKey);

		[DispId(1745027173)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForDocType([In] int lDocTypeKey);

		/// <summary>
		/// Takes three keys in this order: requirement type, attribute, list item.
		/// </summary>
		[DispId(1745027171)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumPermissions get_PermissionsForListItemType([In] int lReqTypeKey, [In] int lAttrKey, [In] int lListItemKey);

		/// <summary>
		/// The path is passed as a BSTR. Its format and meaning are defined by the server.
		/// </summary>
		[DispId(1610809502)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Archive([In][MarshalAs(UnmanagedType.BStr)] string sPath);

		[DispId(1745027169)]
		bool SecurityEnabled
		{
			[DispId(1745027169)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027169)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Name, Prefix, Description, VersionNumber, VersionLabel and VersionReason are read-write
		/// strings marshaled as BSTRs both ways. Each set is a single COM call.
		/// </summary>
		[DispId(1745027168)]
		string Name
		{
			[DispId(1745027168)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027168)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027167)]
		string Prefix
		{
			[DispId(1745027167)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027167)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027166)]
		string Description
		{
			[DispId(1745027166)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027166)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Read-write enum. The setter sends the underlying integer value to the server.
		/// </summary>
		[DispId(1745027165)]
		enumDocSaveFormat DocSaveFormat
		{
			[DispId(1745027165)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027165)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027164)]
		string VersionNumber
		{
			[DispId(1745027164)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027164)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027162)]
		string VersionLabel
		{
			[DispId(1745027162)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027162)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// IsOpenedReadOnly, IsOpenedExclusive, IsProjectOpen, IsLocked and LockCount are read-only
		/// and are fetched from the server on every access, so two reads can differ.
		/// </summary>
		[DispId(1745027161)]
		bool IsOpenedReadOnly
		{
			[DispId(1745027161)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027160)]
		bool IsOpenedExclusive
		{
			[DispId(1745027160)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027159)]
		bool IsProjectOpen
		{
			[DispId(1745027159)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027158)]
		bool IsLocked
		{
			[DispId(1745027158)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027157)]
		int LockCount
		{
			[DispId(1745027157)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns the user as an interface. VersionUserKey below returns only the integer key,
		/// which avoids creating a wrapper.
		/// </summary>
		[DispId(1745027156)]
		User VersionUser
		{
			[DispId(1745027156)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027155)]
		int VersionUserKey
		{
			[DispId(1745027155)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returned as a BSTR, not a DateTime, so any parsing is left to the caller.
		/// </summary>
		[DispId(1745027154)]
		string VersionDateTime
		{
			[DispId(1745027154)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027153)]
		string VersionReason
		{
			[DispId(1745027153)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027153)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027151)]
		int UserKey
		{
			[DispId(1745027151)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027148)]
		bool IsCurrentUserAdmin
		{
			[DispId(1745027148)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027147)]
		int UserGroupKey
		{
			[DispId(1745027147)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The date is passed as an optional BSTR string. If it is omitted, the server applies its
		/// own behavior.
		/// </summary>
		[DispId(1610809503)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int UserNewDiscussions([Optional][In][MarshalAs(UnmanagedType.BStr)] string sDateToCheckAfter);

		[DispId(1745027146)]
		int SequenceKey
		{
			[DispId(1745027146)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027145)]
		string GUID
		{
			[DispId(1745027145)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027144)]
		int Key
		{
			[DispId(1745027144)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-write enum whose meaning comes from enumProjectFlags.
		/// </summary>
		[DispId(1745027143)]
		enumProjectFlags Flags
		{
			[DispId(1745027143)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027143)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027142)]
		bool DocTextEditEnabled
		{
			[DispId(1745027142)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027140)]
		int VersionDBSchema
		{
			[DispId(1745027140)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Both the getter and the setter are hidden (TypeLibFunc 64), but both remain callable.
		/// </summary>
		[DispId(1745027139)]
		string RSDS
		{
			[DispId(1745027139)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1745027139)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// sVersionNumber is an optional in/out BSTR passed by reference, so the server can write a
		/// string back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027137)]
		[SpecialName]
		bool get_IsInDB([In] int lKey, [In] enumInterfaceIdentifiers eInterfaceID, [Optional][In][Out][MarshalAs(UnmanagedType.BStr)] ref string sVersionNumber);

		/// <summary>
		/// Takes the same parameters as QueryValidate but returns a VARIANT, surfaced as object,
		/// whose runtime type depends on what the server returns for eQueryFormat.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809505)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object QueryFetch([In] enumQueryBaseTypes eQueryBaseType, [In] enumQueryFormats eQueryFormat, [In] [MarshalAs(UnmanagedType.BStr)] string sQueryString, [Optional] [In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object oQueryDef);

		/// <summary>
		/// Hidden member. Omitting the lookup type passes eReqLookup_Key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809507)]
		[TypeLibFunc(64)]
		void DeleteRequirement([In][MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);

		/// <summary>
		/// Defaults are written partly as DefaultParameterValue attributes and partly as a C# "="
		/// default, and both compile to the same optional-parameter metadata. When omitted, the
		/// lookup type is eReqLookup_Key and the delete flag is eReqDelFlag_Empty,
		/// vNewParentLookupValue becomes Type.Missing, and the last parameter, named
		/// vNewParentLookupType though it is an enum, is eReqLookup_Key.
		/// </summary>
		[DispId(1610809508)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteRequirementHierarchy([In][MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [Optional][DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [In] enumRequirementLookups eReqLookupType, [Optional][DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] [In] enumRequirementDeleteFlags eDeleteFlag, [Optional][In][MarshalAs(UnmanagedType.Struct)] object vNewParentLookupValue, [In] enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);

		/// <summary>
		/// Only sName, sText and vReqTypeLookupValue are required. If everything else is omitted,
		/// the type lookup is eReqTypesLookups_Key, the version label and reason are empty BSTRs,
		/// vParentReqLookupValue is a boxed short 0 sent as a VARIANT, and eParentReqLookupType is
		/// eReqLookup_Empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809510)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirement CreateRequirement([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][MarshalAs(UnmanagedType.BStr)] string sText, [In][MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [Optional][DefaultParameterValue(enumReqTypesLookups.eReqTypesLookups_Key)] [In] enumReqTypesLookups eReqTypeLookupType, [Optional][DefaultParameterValue("")] [In][MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [Optional][DefaultParameterValue("")] [In][MarshalAs(UnmanagedType.BStr)] string sVersionReason, [Optional][DefaultParameterValue((short)0)] [In][MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In] enumRequirementLookups eParentReqLookupType = enumRequirementLookups.eReqLookup_Empty);

		/// <summary>
		/// eFlags is [Optional] with no DefaultParameterValue, so omitting it passes the enum's
		/// default value. If both paging arguments are omitted, lPageSize is 1000 and lPages is 2.
		/// The lookup defaults to eReqsLookup_ReqTypeKey and the weight to eReqWeight_Medium.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809511)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirements GetRequirements([In][MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [Optional][DefaultParameterValue(enumRequirementsLookups.eReqsLookup_ReqTypeKey)] [In] enumRequirementsLookups eReqsLookupType, [Optional][DefaultParameterValue(enumRequirementsWeights.eReqWeight_Medium)] [In] enumRequirementsWeights eWeight, [Optional][In] enumRequirementFlags eFlags, [In] int lPageSize = 1000, [In] int lPages = 2);

		/// <summary>
		/// Takes the same lookup pair as GetRequirements, with the same eReqsLookup_ReqTypeKey
		/// default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809512)]
		int GetRequirementsCount([In][MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In] enumRequirementsLookups eReqsLookupType = enumRequirementsLookups.eReqsLookup_ReqTypeKey);

		/// <summary>
		/// Single-requirement counterpart of GetRequirements, with the same eReqWeight_Medium
		/// default and an optional eFlags.
		/// </summary>
		[DispId(1610809513)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirement GetRequirement([In][MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [Optional][DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [In] enumRequirementLookups eReqLookupType, [Optional][DefaultParameterValue(enumRequirementsWeights.eReqWeight_Medium)] [In] enumRequirementsWeights eWeight, [Optional][In] enumRequirementFlags eFlags);

		/// <summary>
		/// Looks up by a plain int key rather than a VARIANT lookup, and returns a raw IDispatch
		/// object.
		/// </summary>
		[DispId(1610809514)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetDiscussionItem([In] int lKey);

		/// <summary>
		/// Omitting the lookup passes eDiscussionsLookups_All.
		/// </summary>
		[DispId(1610809516)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Discussions GetDiscussions([In][MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumDiscussionsLookups eDiscussionsLookup = enumDiscussionsLookups.eDiscussionsLookup_All);

		/// <summary>
		/// Revert and Refresh both default their bool to false when it is omitted.
		/// </summary>
		[DispId(1610809517)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Revert([In] bool bRevertAll = false);

		[DispId(1610809518)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Refresh([In] bool bRefreshAll = false);

		[DispId(1610809520)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();

		/// <summary>
		/// The sweep option value is a VARIANT read according to the option type, which defaults to
		/// eBucketSweepOpt_All.
		/// </summary>
		[DispId(1610809521)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Sweep([In][MarshalAs(UnmanagedType.Struct)] object vBucketSweepOptionValue, [In] enumBucketSweepOptions eBucketSweepOptionType = enumBucketSweepOptions.eBucketSweepOpt_All);

		[DispId(1745027136)]
		bool IsModified
		{
			[DispId(1745027136)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// State and DBState are returned as BSTR strings. Their content is defined by the server.
		/// </summary>
		[DispId(1745027135)]
		string State
		{
			[DispId(1745027135)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027134)]
		string DBState
		{
			[DispId(1745027134)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1745027133)]
		string RQSFilepath
		{
			[DispId(1745027133)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The bucket itself is available here, and get_RequirementInBucket below looks up one
		/// requirement within it using the usual value-plus-lookup-type pair.
		/// </summary>
		[DispId(1745027132)]
		RequirementBucket RequirementsBucket
		{
			[DispId(1745027132)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027131)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirement get_RequirementInBucket([In][MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In] enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);

		/// <summary>
		/// OverflowFieldValueSize, OverflowRequirementTextSize and OverflowVersionReasonSize are
		/// hidden read-only ints.
		/// </summary>
		[DispId(1745027130)]
		int OverflowFieldValueSize
		{
			[DispId(1745027130)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027129)]
		int OverflowRequirementTextSize
		{
			[DispId(1745027129)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027128)]
		int OverflowVersionReasonSize
		{
			[DispId(1745027128)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// A getter, so each read is a separate COM call returning an interface.
		/// </summary>
		[DispId(1745027090)]
		ReqProCollection NewReqProCollection
		{
			[DispId(1745027090)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027089)]
		string NextVersionNumber
		{
			[DispId(1745027089)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// All three arguments are optional VARIANTs. Omitted ones arrive as Type.Missing. The
		/// result is a VARIANT whose type depends on the arguments as interpreted by the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809544)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Command([In][Optional][MarshalAs(UnmanagedType.Struct)] object vOne, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vTwo, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vThree);

		/// <summary>
		/// vValue is read according to eUserLookup, which defaults to eUserLookups_Key. vValue2 is
		/// optional and is Type.Missing when omitted. The bool result comes from the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809545)]
		bool ChangeLoggedInUser([In][MarshalAs(UnmanagedType.Struct)] object vValue, [Optional][DefaultParameterValue(enumUserLookups.eUserLookups_Key)] [In] enumUserLookups eUserLookup, [Optional][In][MarshalAs(UnmanagedType.Struct)] object vValue2);

		[DispId(1745027073)]
		bool IsVersioned
		{
			[DispId(1745027073)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Omitting the argument passes false.
		/// </summary>
		[DispId(1610809629)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RootPackage GetRootPackage([In] bool bLoadAllPackages = false);

		/// <summary>
		/// Omitting the weight passes ePackageWeight_Empty.
		/// </summary>
		[DispId(1610809630)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Package GetPackage([In] int lKey, [In] enumPackageWeights eWeight = enumPackageWeights.ePackageWeight_Empty);

		[DispId(1745027336)]
		int AuthorID
		{
			[DispId(1745027336)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Declared as an explicit put accessor that takes a bool by reference, with no matching
		/// getter here. C# callers must therefore pass a variable with ref, and the server may
		/// change its value.
		/// </summary>
		[DispId(1745027276)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_SetExclusiveAccess([In][Out] ref bool p0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809660)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Properties GetCurrentUsers();

		[DispId(1745027275)]
		int XMLVersion
		{
			[DispId(1745027275)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The trailing underscore is part of the member name and must be used as written.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809662)]
		bool ValidPackage_([In] int lKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809745)]
		void SyncRelatedProjectContexts();

		[DispId(1745027391)]
		string DBTimestamp
		{
			[DispId(1745027391)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Follows CreateRequirement's shape, but adds three required arguments after
		/// vReqTypeLookupValue: lDocKey, sBookMark and lDocPosition. The optional tail and its
		/// defaults match CreateRequirement. This member is hidden.
		/// </summary>
		[DispId(1610809776)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Requirement CreateDocBasedRequirement([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][MarshalAs(UnmanagedType.BStr)] string sText, [In][MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In] int lDocKey, [In][MarshalAs(UnmanagedType.BStr)] string sBookMark, [In] int lDocPosition, [Optional][DefaultParameterValue(enumReqTypesLookups.eReqTypesLookups_Key)] [In] enumReqTypesLookups eReqTypeLookupType, [Optional][DefaultParameterValue("")] [In][MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [Optional][DefaultParameterValue("")] [In][MarshalAs(UnmanagedType.BStr)] string sVersionReason, [Optional][DefaultParameterValue((short)0)] [In][MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In] enumRequirementLookups eParentReqLookupType = enumRequirementLookups.eReqLookup_Empty);

		/// <summary>
		/// LDAP property returning an interface of the same name.
		/// </summary>
		[DispId(1745027585)]
		LDAP LDAP
		{
			[DispId(1745027585)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1745027569)]
		string UserLoginID
		{
			[DispId(1745027569)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// get_ClearQuestTool and set_ClearQuestTool share one DispId, so they are the getter and
		/// setter of a single property. They are declared as methods because the setter takes the
		/// object by reference. The getter returns a raw IDispatch object.
		/// </summary>
		[DispId(1745027670)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_ClearQuestTool();

		/// <summary>
		/// The argument must be a ref variable, and the server may replace the object it refers to.
		/// </summary>
		[DispId(1745027670)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_ClearQuestTool([In][Out][MarshalAs(UnmanagedType.IDispatch)] ref object p0);

		[DispId(1745027651)]
		bool HasCurrentUserProjectSecurityPermission
		{
			[DispId(1745027651)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Hidden read-only string with no setter declared.
		/// </summary>
		[DispId(1745027587)]
		string CQWebURL
		{
			[DispId(1745027587)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
