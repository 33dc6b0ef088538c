/*
 * Declares COM interop interfaces for .NET callers: _Package for a package of elements and child
 * packages, with lookup, cursor-style moves and refresh, and _Permission and _Permissions for
 * permission objects and their enumerable collection. Each interface is bound to its COM
 * counterpart by Guid, and each member by DispId. Because these are ComImport interfaces, member
 * order also fixes the vtable slot each call uses.
 */
namespace ReqPro40
{
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;
	using System.Collections;

	[Guid("EBD9B96F-7C85-4DFB-AD64-B4272B5E447E")]
	[TypeLibType(4304)]
	[ComImport]
	public interface _Package
	{
		/// <summary>
		/// Fills the earlier vtable slots so the members below line up with their COM slots;
		/// removing or moving it would send calls to the wrong methods.
		/// </summary>
		void _VtblGap7_6();

		[DispId(1610809451)]
		void AddElement([In][MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPackageLookups eElementLookup, [In] enumElementTypes eType);

		[DispId(1745027087)]
		int get_CountWithChildren([In] enumElementTypes eType, [In] bool bIncludeChildren = true);

		[DispId(1745027086)]
		int get_ViewCount([In] enumCountViewTypes eViewType);

		/// <summary>
		/// Optional arguments left out from C# arrive as null for the description and as the enum's
		/// zero value for the package type.
		/// </summary>
		[DispId(1610809452)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Package CreatePackage([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sDescription, [In][Optional] enumPackageTypes enumPackType);

		[DispId(1610809453)]
		void DeletePackage();

		[DispId(1610809454)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetCurrentElement();

		[DispId(1610809455)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetHierarchyKeys();

		[DispId(1610809456)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object KeyList([In] enumElementTypes eType);

		[DispId(1610809457)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetHierarchyPathName();

		/// <summary>
		/// DispId 0 makes this the default member; leaving out eLookupType looks vValue up by key.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get_Item([In][MarshalAs(UnmanagedType.Struct)] object vValue, [In][Optional][DefaultParameterValue(enumPackageLookups.ePackageLookup_Key)] enumPackageLookups eLookupType, [In][Optional] enumElementTypes eType);

		[DispId(1610809458)]
		void LoadElements([In] enumElementTypes eType);

		[DispId(1610809459)]
		void MoveFirst();

		[DispId(1610809460)]
		void MoveLast();

		[DispId(1610809461)]
		void MovePrevious();

		[DispId(1610809462)]
		void MoveNext();

		[DispId(1610809463)]
		void Refresh([In] enumPackageWeights eWeight = (enumPackageWeights)(-1), [In] bool bRefreshAll = false);
	}

	[TypeLibType(4304)]
	[DefaultMember("ClassName")]
	[Guid("0F14A780-F995-4620-A6BE-F3DFAB605B8C")]
	[ComImport]
	public interface _Permission
	{
		[DispId(1610809370)]
		void Revert();
	}

	[TypeLibType(4304)]
	[Guid("1AA5490C-B92A-41C6-9E26-36E9D59285FB")]
	[ComImport]
	public interface _Permissions : IEnumerable
	{
		[DispId(1610809363)]
		void Revert();

		/// <summary>
		/// DispId -4 marks the COM enumerator member. The custom marshaler wraps the returned COM
		/// enumerator so foreach works, and new rebinds IEnumerable.GetEnumerator to this COM
		/// member.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610809364)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Permission Add([In] int lPermissionID, [In] enumPermissions ePermissions);
	}
}
