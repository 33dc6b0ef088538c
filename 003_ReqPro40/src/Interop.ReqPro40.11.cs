/*
 * Declares three COM interfaces through which managed code calls into the ReqPro40 type library.
 * One turns enumeration values into strings and answers permission checks. One changes a user's
 * password and authentication mode. One saves, reverts, deletes and refreshes a view. The
 * interfaces hold no managed state: each call goes through the runtime wrapper into the COM object
 * behind it, where any state lives. Because these are ComImport interfaces, declaration order
 * fixes each member's slot in the object's function table, so members must not be reordered,
 * inserted or removed.
 */
namespace ReqPro40 {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The Guid must match the interface identifier the COM object answers to. Casting a wrapper to
	/// this interface queries the object for that identifier and fails if the object does not
	/// support it.
	/// </summary>
	[TypeLibType(4304)]
	[Guid("87AA12F9-71CF-49D6-8948-697C4AC1148E")]
	[ComImport()]
public interface _ServerInformation {
		/// <summary>
		/// SpecialName get_ members are property accessors. The BSTR result is converted to a
		/// managed string by the marshaler.
		/// </summary>
		[DispId(1745027098)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvEventType([In] enumEventTypes eEventType);
		[DispId(1745027097)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvContextState([In] enumContextStates eContextState);
		/// <summary>
		/// This converter and those after it take their enum by ref, unlike get_ConvEventType,
		/// which takes it by value. With ref, the callee receives a pointer to the caller's
		/// variable.
		/// </summary>
		[DispId(1745027096)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvAttrValueDataType(ref enumAttrDataTypes eDataType);
		[DispId(1745027095)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvRelationshipDirection(ref enumRelationshipDirections eRelDir);
		[DispId(1745027094)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvRelationshipType(ref enumRelationshipTypes eRelType);
		/// <summary>
		/// This member returns an enumRelationshipTypes value rather than a BSTR, so no string
		/// marshaling happens on return.
		/// </summary>
		[DispId(1745027093)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumRelationshipTypes get_ConvRelationshipDirectionToType(ref enumRelationshipDirections eRelDir);
		[DispId(1745027092)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvQueryBaseType(ref enumQueryBaseTypes eQueryBaseType);
		[DispId(1745027091)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvEventSubType(ref enumEventSubTypes eEventSubType);
		[DispId(1745027090)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvEventDataType(ref enumEventDataTypes eEventDataType);
		[DispId(1745027089)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvRequirementWeight(ref enumRequirementsWeights eWeight);
		[DispId(1745027088)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvViewVisibility(ref enumViewVisibility eViewVisibility);
		[DispId(1745027087)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvViewType(ref enumViewTypes eViewType);
		[DispId(1745027086)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvReturnType(ref enumReturnTypes eReturnTypes);
		[DispId(1745027085)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvParamType(ref enumParamTypes eParamTypes);
		[DispId(1745027084)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvDatabaseType(ref enumDatabaseTypes eDatabaseTypes);
		/// <summary>
		/// The Optional attribute on the second argument marks it as optional in the COM signature.
		/// </summary>
		[DispId(1745027083)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvPermissions(ref enumPermissions ePermissions, [Optional] ref enumInterfaceIdentifiers eClassID);
		[DispId(1745027082)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvReqTypesColor(ref enumReqColors eReqTypeColor);
		[DispId(1745027081)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvReqTypesStyle(ref enumReqStyles eReqTypeStyle);
		[DispId(1745027080)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvProjectFlags(ref enumProjectFlags eFlags);
		[DispId(1745027079)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ConvDiscEmailConfigStatus(ref enumDiscussionEmailConfigurationStatus eDiscEmailConfigStatus);
		/// <summary>
		/// The argument is passed by reference as an IDispatch pointer, so the callee can place a
		/// different object in the caller's variable.
		/// </summary>
		[DispId(1745027078)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ObjectBlurb([MarshalAs(UnmanagedType.IDispatch)] ref object oObject);
		/// <summary>
		/// The OK-to getters take a permission value and return a bool. With no MarshalAs, bool
		/// results and arguments use the COM interop default, VARIANT_BOOL.
		/// </summary>
		[DispId(1745027077)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_OKToRead(ref enumPermissions ePermission);
		[DispId(1745027076)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_OKToWrite(ref enumPermissions ePermission);
		[DispId(1745027075)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_OKToWriteSecurity(ref enumPermissions ePermission);
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_OKToWriteStructure(ref enumPermissions ePermission);
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_OKToCreate(ref enumPermissions ePermission);
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		bool get_OKToDelete(ref enumPermissions ePermission);
		/// <summary>
		/// The input is marked In, so the marshaler passes it to the callee but copies nothing back
		/// into the caller's string.
		/// </summary>
		[DispId(1610809399)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetNextVersionNumber([In] [MarshalAs(UnmanagedType.BStr)] string sVersionNumber);
		/// <summary>
		/// UnmanagedType.Struct makes the result arrive as a VARIANT, which is unwrapped into a
		/// boxed managed value. The caller must test or cast it to use it.
		/// </summary>
		[DispId(1610809400)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object CompareVersionNumber([In] [MarshalAs(UnmanagedType.BStr)] string sNumber1, [In] [MarshalAs(UnmanagedType.BStr)] string sNumber2);
		/// <summary>
		/// Callers that omit the trailing flags get false for the first three and true for
		/// bRunCleanup, as written in the signature.
		/// </summary>
		[DispId(1610809401)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool AutoCompactDatabase([In] [MarshalAs(UnmanagedType.BStr)] string sRQSPath, [In] bool bUseLockFile = false, [In] bool bSuppressEvent = false, [In] bool bForceCompact = false, [In] bool bRunCleanup = true);
		/// <summary>
		/// The result comes back only through the six ref integers. Callers must pass initialized
		/// variables, as C# requires for ref arguments.
		/// </summary>
		[DispId(1610809403)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConvertDate([In] [MarshalAs(UnmanagedType.BStr)] string sDate, ref int lYear, ref int lMonth, ref int lDate, ref int lHour, ref int lMinute, ref int lSecond);
}

	/// <summary>
	/// The authentication mode can be changed two ways here: through the property setter, or
	/// through SetAuthenticationMode, which also accepts an optional login name.
	/// </summary>
	[TypeLibType(4304)]
	[ComImport()]
	[Guid("C9E7FA56-0D32-4DA6-9607-2E68EAB9B26C")]
	public interface _User {
		[DispId(1610809389)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Revert();
		/// <summary>
		/// The result is a VARIANT boxed as an object, holding whatever value the COM method
		/// returns.
		/// </summary>
		[DispId(1610809390)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object ChangePassword([In] [MarshalAs(UnmanagedType.BStr)] string sCurrentPwd, [In] [MarshalAs(UnmanagedType.BStr)] string sNewPwd, [In] [MarshalAs(UnmanagedType.BStr)] string sVerifyNewPwd);
		/// <summary>
		/// The getter and setter share one DispId because they are the two halves of the same COM
		/// property.
		/// </summary>
		[DispId(1745027128)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumAuthenticationMode get_AuthenticationMode();
		/// <summary>
		/// The new value is passed by ref, so callers need a variable rather than a literal.
		/// </summary>
		[DispId(1745027128)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_AuthenticationMode(ref enumAuthenticationMode p0);
		/// <summary>
		/// Unlike the property setter, this takes the mode by value, plus an Optional login-name
		/// BSTR.
		/// </summary>
		[DispId(1610809423)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetAuthenticationMode([In] enumAuthenticationMode eMode, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string sUserLoginName);
}

	/// <summary>
	/// The ViewVisibility property follows the same shared-DispId get/set pattern as
	/// AuthenticationMode on _User.
	/// </summary>
	[TypeLibType(4304)]
	[Guid("8D154085-A382-48CD-BEF4-EE13048A6C82")]
	[ComImport()]
public interface _View {
		[DispId(1745027126)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		enumViewVisibility get_ViewVisibility();
		[DispId(1745027126)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_ViewVisibility(ref enumViewVisibility p0);
		[DispId(1610809407)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
		/// <summary>
		/// Callers that omit bRevertAll get false.
		/// </summary>
		[DispId(1610809408)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Revert([In] bool bRevertAll = false);
		[DispId(1610809410)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
		/// <summary>
		/// This member has no DispId and no InternalCall. Its place in declaration order keeps
		/// Refresh at the table position the COM object expects, so moving or deleting it would
		/// route calls to Refresh through the wrong entry.
		/// </summary>
		[SpecialName]
		void _VtblGap47_3();
		/// <summary>
		/// Refresh is declared after the placeholder above, so its table position depends on that
		/// placeholder staying where it is.
		/// </summary>
		[DispId(1610809452)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Refresh();
	}
}
