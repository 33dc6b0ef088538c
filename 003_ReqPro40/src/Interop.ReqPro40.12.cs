/*
 * Declares the managed side of a COM type library: enumerations whose integer values pass to and
 * from COM calls, and two imported interfaces whose calls the runtime forwards to a COM object.
 * Every type here carries a [Guid] that ties it to its type-library entry, and every interface
 * method carries a DispId naming its member on the COM side. Neither interface holds managed
 * fields, so any state, such as the position behind get_CurrentPosition, lives in the COM object
 * and depends on the order of calls made on one instance. Enum members without explicit values
 * count up by one from 0 or from the previous member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
	/// <summary>
	/// Crosses COM as a plain int, so Normal is 0 and Unattended is 1; any other int can also
	/// arrive and still converts to this type.
	/// </summary>
	[Guid("C1DA8C2C-7CC9-49F5-8137-2F1DA97DDBBF")]
	public enum enumApplicationFlags
	{
		eAppFlag_Normal,
		eAppFlag_Unattended
	}

	/// <summary>
	/// List through Time take 0 to 5 implicitly, then MultiSelect jumps to 10, leaving 6 to 9
	/// unnamed; a switch over this type should not assume the values are contiguous.
	/// </summary>
	[Guid("AB421AB9-63BF-498B-8333-460D7E02651E")]
	public enum enumAttrDataTypes
	{
		eAttrDataTypes_List,
		eAttrDataTypes_Text,
		eAttrDataTypes_Integer,
		eAttrDataTypes_Real,
		eAttrDataTypes_Date,
		eAttrDataTypes_Time,
		eAttrDataTypes_MultiSelect = 10
	}

	/// <summary>
	/// Rank is 2 and Index is 3 here, while enumAttrValueLookups swaps them (Index 2, Rank 3), so
	/// the two types cannot be cast into each other by value without changing meaning.
	/// </summary>
	[Guid("A4C4FBF5-6923-4082-B4B7-9370BFB9CE6F")]
	public enum enumAttrLookups
	{
		eAttrLookups_Empty,
		eAttrLookups_Key,
		eAttrLookups_Rank,
		eAttrLookups_Index,
		eAttrLookups_Label
	}

	[Guid("0C141674-AC3A-4030-9480-B2FB275A63FD")]
	public enum enumAttrValueLookups
	{
		eAttrValueLookup_Empty,
		eAttrValueLookup_Key,
		eAttrValueLookup_Index,
		eAttrValueLookup_Rank,
		eAttrValueLookup_Label,
		eAttrValueLookup_Object
	}

	[Guid("6BCA8121-471F-417C-AD95-CB62102DC2CF")]
	public enum enumAuthenticationMode
	{
		eAuthenticationMode_Empty,
		eAuthenticationMode_ReqPro,
		eAuthenticationMode_LDAP
	}

	[Guid("90495149-D5FA-4044-84AC-2F6C51612731")]
	public enum enumBucketSweepOptions
	{
		eBucketSweepOpt_Empty,
		eBucketSweepOpt_All,
		eBucketSweepOpt_Key,
		eBucketSweepOpt_ReqsObj
	}

	[Guid("2A1276FF-4645-4F8F-B349-B64448F5D1A2")]
	public enum enumCatalogLookups
	{
		eCatLookup_Empty,
		eCatLookup_Key,
		eCatLookup_Index,
		eCatLookup_Name,
		eCatLookup_FilePath
	}

	[Guid("561BCE4B-8EF6-4941-83E5-EA13ECF35212")]
	public enum enumCompatibleVersions
	{
		/// <summary>
		/// Only these two values are named, 0x22 (34) and 0x23 (35);
		/// default(enumCompatibleVersions) is 0, which matches neither.
		/// </summary>
		eCompatVer_Low = 0x22,
		eCompatVer_High = 0x23
	}

	[Guid("DB52B169-3A49-428C-A87B-D34E33B95197")]
	public enum enumContextStates
	{
		eContextState_Empty,
		eContextState_New,
		eContextState_Modified,
		eContextState_Deleted,
		eContextState_NoChanges,
		eContextState_Invalid,
		eContextState_NotInSync,
		/// <summary>
		/// The four underscore-prefixed members take 7 to 10 in sequence, which places DeletedNew
		/// at 11; inserting a member above would shift every later value and break agreement with
		/// the COM side.
		/// </summary>
		_eContextState_InSync,
		_eContextState_Duplicate,
		_eContextState_Error,
		_eContextState_OK,
		eContextState_DeletedNew
	}

	[Guid("B1CE7B9A-8509-4A56-B52F-9AC39214672E")]
	public enum enumCountViewTypes
	{
		eCountViewType_Empty,
		eCountViewType_ReqAttrMatrix,
		eCountViewType_ReqTraceMatrix,
		/// <summary>
		/// Empty, ReqAttrMatrix and ReqTraceMatrix are 0, 1 and 2, and ReqTraceTree is set to 4, so
		/// 3 has no name.
		/// </summary>
		eCountViewType_ReqTraceTree = 4
	}

	[Guid("830133B7-9481-474E-AC2B-604B24628B61")]
	public enum enumCustomTypeFlags
	{
		eCustomTypeFlag_Empty,
		eCustomTypeFlag_Unattended
	}

	[Guid("248CC291-2981-465B-AA09-B385CD3939F6")]
	public enum enumCustomTypeLookups
	{
		eCustomTypeLookup_Empty,
		eCustomTypeLookup_ProgID,
		eCustomTypeLookup_Index,
		eCustomTypeLookup_Object = 5
	}

	[Guid("D14C2BC2-CC8D-4DD1-9BE9-AD39552B8B51")]
	public enum enumCustomTypeReturns
	{
		eCustomTypeReturn_Empty,
		eCustomTypeReturn_OK,
		eCustomTypeReturn_Cancel,
		eCustomTypeReturn_Error = 4
	}

	[Guid("BDAB0AB5-C2D8-436A-947B-D40177DE1342")]
	public enum enumDatabaseTypes
	{
		eDBType_Unknown,
		eDBType_Access,
		eDBType_Informix,
		eDBtype_Oracle,
		eDBType_SQLAnywhere,
		eDBType_SQLServer,
		eDBType_Sybase,
		eDBType_DB2
	}

	[Guid("AA0D0E8A-256E-48E1-A3CD-A122D91C55F8")]
	public enum enumDiscussionEmailConfigurationStatus
	{
		/// <summary>
		/// Values run 1 to 5 with no member at 0, so an uninitialized field of this type holds an
		/// unnamed value.
		/// </summary>
		eDiscEmailConfigStatus_DiscEmailDisabledForProject = 1,
		eDiscEmailConfigStatus_DiscEmailDisabledForCurrUser = 2,
		eDiscEmailConfigStatus_InboundDiscEmailConfigured = 3,
		eDiscEmailConfigStatus_OutboundDiscEmailConfigured = 4,
		eDiscEmailConfigStatus_NoDiscEmailConfiguration = 5
	}

	[Guid("9A9A7778-E8E4-45F6-8AA8-29FE0322C71C")]
	public enum enumDiscussionLookups
	{
		eDiscussionLookup_Key = 1,
		eDiscussionLookup_Index
	}

	[Guid("21BDA4DA-AC46-427F-AB58-0CCA19432C56")]
	public enum enumDiscussionPriority
	{
		/// <summary>
		/// Starts at 1, giving High 1, Medium 2 and Low 3; the default value 0 has no name here, as
		/// in enumDiscussionStatus below.
		/// </summary>
		eHigh = 1,
		eMedium,
		eLow
	}

	[Guid("9B09D867-8F61-4BE1-849E-E334B412348D")]
	public enum enumDiscussionStatus
	{
		eOpen = 1,
		eClosed
	}

	[Guid("0210A718-988E-442B-A779-F6742A3F985F")]
	public enum enumDiscussionsLookups
	{
		/// <summary>
		/// Only 1, 4 and 13 are named; lookups by other ints reach COM unchanged as whatever the
		/// callee makes of them.
		/// </summary>
		eDiscussionsLookup_All = 1,
		eDiscussionsLookup_QueryKeyString = 4,
		eDiscussionsLookup_QueryPrefixString = 13
	}

	[Guid("48EEFFA5-3CD9-41BC-9911-C09A64CE7F35")]
	public enum enumDisplayModes
	{
		eDisplayMode_Empty,
		eDisplayMode_Visible,
		eDisplayMode_NonVisible
	}

	[Guid("6FCAA1FC-F1F3-494A-A4C7-1E5A580F7B00")]
	public enum enumDisplayTypes
	{
		eDisplayType_Empty,
		eDisplayType_Read,
		eDisplayType_Update,
		eDisplayType_Create
	}

	[Guid("305EF73F-4961-48B9-9895-73A31D21C5A2")]
	public enum enumDocSaveFormat
	{
		eDocSaveFormat_Empty,
		eDocSaveFormat_Word,
		eDocSaveFormat_ReqPro
	}

	[Guid("F8C500A5-06B7-426C-B6D9-5F852EE6B3B0")]
	public enum enumDocTypesLookups
	{
		eDocTypesLookups_Empty,
		eDocTypesLookups_Key,
		eDocTypesLookups_Name,
		eDocTypesLookups_Index,
		eDocTypesLookups_Extension,
		eDocTypesLookups_GUID
	}

	[Guid("8F94B84C-30AF-4BAD-8102-30288822F463")]
	public enum enumDocumentLookups
	{
		eDocLookup_Empty,
		eDocLookup_Key,
		eDocLookup_Index,
		eDocLookup_Name,
		eDocLookup_Filename,
		eDocLookup_Object,
		eDocLookup_Current,
		eDocLookup_GUID
	}

	[Guid("DB60ADDF-DE31-4ED8-AE52-58201A5410CD")]
	public enum enumDocumentsLookups
	{
		eDocsQuery_Empty,
		eDocsQuery_DocTypeKey,
		eDocsQuery_Extension,
		eDocsQuery_DocTypeName,
		eDocsQuery_All
	}

	[Guid("11D614A2-4BF9-47CC-83FB-1D2112EF1A69")]
	public enum enumElementTypes
	{
		eElemType_Empty,
		eElemType_Package,
		eElemType_Document,
		/// <summary>
		/// The values 0, 1, 2, 4 and 8 each use at most one bit, so ORed combinations stay
		/// distinct, though the type has no [Flags] attribute and ToString prints combined values
		/// as numbers.
		/// </summary>
		eElemType_View = 4,
		eElemType_Requirement = 8
	}

	[Guid("B3C17B73-71C7-4456-A449-4EE144FFAAE8")]
	public enum enumEventDataTypes
	{
		eEventData_Empty,
		eEventData_Long,
		eEventData_Collection,
		eEventData_Array,
		eEventData_CSV,
		eEventData_Object,
		eEventData_GUID,
		eEventData_ObjAddr,
		eEventData_Message
	}

	[Guid("C6A4276A-D05D-444B-A05C-44108D1E121E")]
	public enum enumEventSubTypes
	{
		eEventSub_Empty,
		eEventSub_Success,
		eEventSub_Failure,
		/// <summary>
		/// Same 0, 1, 2, 4, 8 layout as enumElementTypes, with NothingToDo at 4 and StartOperation
		/// at 8.
		/// </summary>
		eEventSub_NothingToDo = 4,
		eEventSub_StartOperation = 8
	}

	[Guid("695ED2D3-4420-40D4-BE6E-532B6BE44314")]
	public enum enumEventTypes
	{
		eEvent_Empty,
		eEvent_Create,
		eEvent_Update,
		eEvent_Delete,
		eEvent_Terminate,
		eEvent_Initialize,
		eEvent_Open,
		eEvent_Close,
		eEvent_Refresh,
		eEvent_AlreadyOpen,
		eEvent_ObjBlockLoaded,
		eEvent_DBCompact
	}

	[Guid("3522D3F7-3769-4D67-AA6B-3730BBE35DEA")]
	public enum enumGroupLookups
	{
		eGroupLookups_Empty,
		eGroupLookups_Key,
		eGroupLookups_Name,
		eGroupLookups_Index
	}

	/// <summary>
	/// Extends IEnumerable so that foreach works on it; the runtime maps each call to a COM method
	/// by the declared DispId, so order and IDs must stay as the type library defines them.
	/// </summary>
	[TypeLibType((short)4304)]
	[Guid("67811340-CB37-4C1F-82EA-D96717526267")]
	[ComImport]
	public interface _Views : System.Collections.IEnumerable
	{
		/// <summary>
		/// The four Move methods take and return nothing, so their only effect is on state inside
		/// the COM object, which later calls such as GetCurrentView read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809368)]
		void MoveFirst();
		[DispId(1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MoveLast();
		[DispId(1610809370)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MoveNext();
		[DispId(1610809371)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MovePrevious();
		/// <summary>
		/// The getter and setter share DispId 1745027085, making them the two halves of one COM
		/// property exposed as separate methods.
		/// </summary>
		[DispId(1745027085)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CurrentPosition();
		/// <summary>
		/// The value passes by ref, so the COM side may write back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1745027085)]
		void set_CurrentPosition([In][Out] ref int p0);
		/// <summary>
		/// Returns whatever the COM object reports for its current state, which the Move methods
		/// and set_CurrentPosition change.
		/// </summary>
		[DispId(1610809372)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		View GetCurrentView();
		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();
		[DispId(1610809375)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Revert([In][Optional][DefaultParameterValue(false)] bool bRevertAll);
		/// <summary>
		/// DispId -4 is the standard COM enumerator member; the custom marshaler wraps the returned
		/// IEnumVARIANT as a .NET IEnumerator, which is what lets foreach iterate the collection.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 makes this the default member; the lookup value travels as a VARIANT and is
		/// read according to eViewLookupType, which is Key when omitted, so passing a name without
		/// naming the lookup type sends it as a key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		View get_Item([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
		/// <summary>
		/// Several trailing parameters are ref with declared defaults, so the COM call may
		/// overwrite the caller's strings and visibility; omitted, they go out as empty strings and
		/// ProjectWide visibility.
		/// </summary>
		[DispId(1610809376)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		View Add([In][MarshalAs(UnmanagedType.BStr)] string sName, [In] enumViewTypes eViewType, [In][MarshalAs(UnmanagedType.BStr)] string sPrimaryQueryString, [In] enumQueryFormats ePrimaryQueryStringFormat, [MarshalAs(UnmanagedType.BStr)] [In][Optional][DefaultParameterValue("")] string sSecondaryQueryString, [In][Optional] enumQueryFormats eSecondaryQueryStringFormat, [MarshalAs(UnmanagedType.BStr)] [In][Out][Optional][DefaultParameterValue("")] ref string sPropertyString, [MarshalAs(UnmanagedType.BStr)] [In][Out][Optional][DefaultParameterValue("")] ref string sDescription, [In][MarshalAs(UnmanagedType.BStr)][Out][Optional][DefaultParameterValue("")] ref string sVersionReason, [In][Out][Optional][DefaultParameterValue(enumViewVisibility.eViewVis_ProjectWide)] ref enumViewVisibility eViewVisibility);
		/// <summary>
		/// Uses the same VARIANT-plus-lookup-type pair as get_Item, also defaulting to Key.
		/// </summary>
		[DispId(1610809377)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
		/// <summary>
		/// Takes an existing View object and returns its result as a VARIANT, so callers must test
		/// and cast the returned object.
		/// </summary>
		[DispId(1610809389)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Insert([In][MarshalAs(UnmanagedType.Interface)] View oView);
	}

	/// <summary>
	/// Imported like _Views but with no IEnumerable base, so foreach does not apply to it; its own
	/// Move methods and GetCurrentElement expose elements one at a time.
	/// </summary>
	[TypeLibType((short)4304)]
	[ComImport]
	[Guid("7BF9B439-67A2-45F6-A1CA-A1E38CD764FD")]
	public interface _iPackage
	{
		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MoveFirst();
		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MoveLast();
		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MoveNext();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809361)]
		void MovePrevious();
		/// <summary>
		/// sDescription and enumPackType are optional with no declared default value.
		/// </summary>
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Package CreatePackage([In][MarshalAs(UnmanagedType.BStr)] string sName, [MarshalAs(UnmanagedType.BStr)][In][Optional] string sDescription, [In][Optional] enumPackageTypes enumPackType);
		/// <summary>
		/// bIncludeChildren defaults to true, so a call that gives only eType passes true across
		/// COM.
		/// </summary>
		[DispId(1745027078)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_CountWithChildren([In] enumElementTypes eType, [In] bool bIncludeChildren = true);
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_ViewCount([In] enumCountViewTypes eViewType);
		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AddElement([MarshalAs(UnmanagedType.Struct)][In] object vValue, [In] enumPackageLookups eElementLookup, [In] enumElementTypes eType);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809364)]
		void DeletePackage();
		/// <summary>
		/// Marshaled as IDispatch and typed object, so callers cast it to a concrete interface or
		/// use late binding.
		/// </summary>
		[DispId(1610809365)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCurrentElement();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809366)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetHierarchyPathName();
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetHierarchyKeys();
		[DispId(1610809368)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object KeyList([In] enumElementTypes eType);
		/// <summary>
		/// When omitted, eWeight is passed as -1 cast to enumPackageWeights, and bRefreshAll as
		/// false.
		/// </summary>
		[DispId(1610809369)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Refresh([In] enumPackageWeights eWeight = (enumPackageWeights)(-1), [In] bool bRefreshAll = false);
		[DispId(1610809370)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void LoadElements([In] enumElementTypes eType);
	}
}
