/*
 * Declares managed wrappers for three COM classes, so .NET code can create them and call their
 * methods. Each class is marked ComImport with its class GUID, so every extern member has no
 * managed body and the runtime sends each call to the matching COM interface member. The
 * attributes set the marshaling: strings travel as BSTRs, object arguments as VARIANTs, and
 * returned objects as interface pointers that the runtime wraps. Defaults on optional parameters
 * let callers leave trailing arguments out.
 */
namespace ReqPro40
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Collections;

#pragma warning disable 1591

	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so callers reach the members
	/// through the listed interfaces; IEnumerable is what lets foreach walk the collection.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("BF224815-0CC6-49D3-91CC-596D7562B8C9")]
	public class ReqTypesClass : _ReqTypes, ReqTypes, IEnumerable
	{
		/// <summary>
		/// Callers may leave off the last three arguments; the declared defaults then send two
		/// empty BSTRs and false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ReqType Add([MarshalAs(UnmanagedType.BStr), In] string sName, [MarshalAs(UnmanagedType.BStr), In] string sPrefix, [In] enumReqStyles eStyle, [In] enumReqColors eColor, [In] int lInitialReqNumber, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string sDescription, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string sRequirementMustContain, [In, Optional, DefaultParameterValue(false)] bool bAllowExternalReferences);
		/// <summary>
		/// vValue is sent as a VARIANT, so it can hold a number or a string; the enum argument
		/// tells the callee how to match it and is eReqTypesLookups_Key when left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object vValue, [In, Optional, DefaultParameterValue(enumReqTypesLookups.eReqTypesLookups_Key)] enumReqTypesLookups eReqTypesLookups);
		/// <summary>
		/// Calling with no argument sends false for bRevertAll.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809365)]
		public virtual extern void Revert([In, Optional, DefaultParameterValue(false)] bool bRevertAll);
		/// <summary>
		/// DispId -4 is the standard COM new-enumerator slot; the custom marshaler wraps the
		/// returned COM enumerator as an IEnumerator, so foreach over the collection works; FHidden
		/// keeps the member out of type-library browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler,"+
			" CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"
			)]
		public virtual extern IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Unlike ReqTypesClass, this class does not implement IEnumerable, so it offers no
	/// enumeration; its members take keys or sweep options instead.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("48DE286F-0512-4383-B109-49B00C4B70C1")]
	public class RequirementBucketClass : _RequirementBucket, RequirementBucket
	{
		/// <summary>
		/// lKey is passed in/out, so the callee may overwrite the caller's variable; the result
		/// comes back as a VARIANT, so its runtime type is not fixed by this signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object CleanKey([In, Out] ref int lKey);
		/// <summary>
		/// The get_ prefix marks a COM property getter that takes an argument; C# cannot declare
		/// such a property, so it is exposed as a method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027081)]
		public virtual extern bool get_IsPaged([In] int lKey);
		/// <summary>
		/// If the second argument is left out, eBucketSweepOpt_All is sent with the given option
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		public virtual extern void Sweep([MarshalAs(UnmanagedType.Struct), In] object vBucketSweepOptionValue, [In, Optional, DefaultParameterValue(enumBucketSweepOptions.eBucketSweepOpt_All)] enumBucketSweepOptions eBucketSweepOptionType);
		/// <summary>
		/// Both arguments are by reference, so the callee can write back into the caller's key and
		/// weight; eWeight defaults to eReqWeight_Empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027073)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Requirement get_Requirement([In, Out] ref int lReqKey, [In, Out, Optional, DefaultParameterValue(enumRequirementsWeights.eReqWeight_Empty)] ref enumRequirementsWeights eWeight);
	}
	
	/// <summary>
	/// Besides the requirement interfaces, this class also implements _iPackageable, so one
	/// instance can be cast to either.
	/// </summary>
	[ComImport]
	[Guid("806F4226-9DF3-49C5-BF90-BFCCBA14A210")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RequirementClass : _Requirement, Requirement, _iPackageable
	{
		/// <summary>
		/// This and the next three getters return a bool and take lCount by reference with a
		/// default of 0, so the callee can write a value back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027139)]
		public virtual extern bool get_HasParent([In, Out, Optional, DefaultParameterValue(0)] ref int lCount);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027138)]
		public virtual extern bool get_HasChildren([In, Out, Optional, DefaultParameterValue(0)] ref int lCount);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027137)]
		public virtual extern bool get_HasTracesTo([In, Out, Optional, DefaultParameterValue(0)] ref int lCount);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027136)]
		public virtual extern bool get_HasTracesFrom([In, Out, Optional, DefaultParameterValue(0)] ref int lCount);
		/// <summary>
		/// eWeight is optional but has no declared default value, unlike most optional parameters
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027132)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Relationship get_Parent([In, Optional] enumRequirementsWeights eWeight);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027131)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_Relationships([In, Optional] enumRelationshipDirections eRelDirections);
		/// <summary>
		/// The VARIANT lookup value is matched as a revision number unless another lookup type is
		/// given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027128)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Revision get_Revision([MarshalAs(UnmanagedType.Struct), In] object vRevLookupValue, [In, Optional, DefaultParameterValue(enumRevisionLookups.eRevLookup_RevNumber)] enumRevisionLookups eRevLookupType);
		/// <summary>
		/// Unless another lookup type is given, the lookup value is matched as a key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027127)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AttrValue get_AttrValue([MarshalAs(UnmanagedType.Struct), In] object vAttrValLookupValue, [In, Optional, DefaultParameterValue(enumAttrValueLookups.eAttrValueLookup_Key)] enumAttrValueLookups eAttrValLookupType);
		/// <summary>
		/// This and the two trace getters below share one lookup pattern: a VARIANT value matched
		/// by derived key unless another lookup type is given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027126)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Relationship get_Child([MarshalAs(UnmanagedType.Struct), In] object vRelLookupValue, [In, Optional, DefaultParameterValue(enumRelationshipLookups.eRelLookup_DerivedKey)] enumRelationshipLookups eRelLookupType);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027125)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Relationship get_TraceTo([MarshalAs(UnmanagedType.Struct), In] object vRelLookupValue, [In, Optional, DefaultParameterValue(enumRelationshipLookups.eRelLookup_DerivedKey)] enumRelationshipLookups eRelLookupType);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027124)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Relationship get_TraceFrom([MarshalAs(UnmanagedType.Struct), In] object vRelLookupValue, [In, Optional, DefaultParameterValue(enumRelationshipLookups.eRelLookup_DerivedKey)] enumRelationshipLookups eRelLookupType);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809449)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Discussions GetDiscussions();
		/// <summary>
		/// Hidden from type-library browsers; the permission check takes only the permission, while
		/// the next getter also passes a permission type by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027121)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool get_IsPermitted([In] enumPermissions ePermission);
		/// <summary>
		/// ePermissionFor is in/out, so its value may differ after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027120)]
		public virtual extern bool get_IsPermittedFor([In] enumPermissions ePermission, [In, Out] ref enumPermissionTypes ePermissionFor);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027118)]
		public virtual extern enumPermissions get_PermissionsFor([In, Out] ref enumPermissionTypes ePermissionFor);
		/// <summary>
		/// Calling with no argument sends false, the same default as ReqTypesClass.Revert.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809450)]
		public virtual extern void Revert([In, Optional, DefaultParameterValue(false)] bool bRevertAll);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809451)]
		public virtual extern void Refresh([In, Optional] enumRequirementsWeights eReqWeight);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809453)]
		public virtual extern void Save();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809455)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Delete();
		/// <summary>
		/// Every argument is optional: the delete flag defaults to eReqDelFlag_Empty and the
		/// new-parent lookup type to eReqLookup_Key, while the new-parent value has no declared
		/// default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809457)]
		public virtual extern void DeleteRequirementHierarchy([In, Optional, DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] enumRequirementDeleteFlags eDeleteFlag, [MarshalAs(UnmanagedType.Struct), In, Optional] object vNewParentLookupValue, [In, Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups vNewParentLookupType);
		/// <summary>
		/// The result is marshaled as an IDispatch pointer typed object, so callers must cast or
		/// use late binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809459)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object Display([In] enumDisplayModes eDisplayMode, [In] enumDisplayTypes eDisplayType);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809460)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Requirement AssignParent([MarshalAs(UnmanagedType.Struct), In] object vReqLookupValue, [In, Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eReqLookupType);
		/// <summary>
		/// Same parameter shape and defaults as DeleteRequirementHierarchy, but hidden from
		/// type-library browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610809577)]
		public virtual extern void DeleteDocBasedRequirement([In, Optional, DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] enumRequirementDeleteFlags eDeleteFlag, [MarshalAs(UnmanagedType.Struct), Optional, In] object vNewParentLookupValue, [In, Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups vNewParentLookupType);
		/// <summary>
		/// Both arguments are optional; the position value is matched by key unless another lookup
		/// type is given, and a Requirement interface comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809637)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Requirement Renumber([MarshalAs(UnmanagedType.Struct), In, Optional] object vReqPositionAfterLookupValue, [In, Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eReqLookupType);
	}
}
