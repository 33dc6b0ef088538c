/*
 * Declares managed wrappers for three COM coclasses: a package, a single permission and a
 * permission collection. Each class is marked ComImport and its members are extern, so the runtime
 * creates the COM object and forwards every call to it, marshalling strings as BSTR and variants
 * as Struct. The Package wrapper exposes one set of methods both publicly and through explicit
 * _iPackage implementations, and both sets reach the same COM object. Permissions supports foreach
 * through a custom enumerator marshaler.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
	#region Package
	/// <summary>
	/// ClassInterface((short)0) is ClassInterfaceType.None, so no class interface is generated and
	/// callers reach the object only through the listed interfaces. The Guid is the CLSID used to
	/// create the COM object.
	/// </summary>
	[ComImport]
	[ClassInterface((short)0)]
	[Guid("98AE0809-0424-4316-A433-D390601BA968")]
	public class PackageClass : _Package, Package, _iPackageable, _iPackage
	{
		// Methods
		[DispId(1610809451)]
		public virtual extern void AddElement([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPackageLookups eElementLookup, [In] enumElementTypes eType);
		/// <summary>
		/// SpecialName with the get_ prefix makes this a parameterized property getter;
		/// bIncludeChildren defaults to true when the caller omits it.
		/// </summary>
		[SpecialName]
		[DispId(1745027087)]
		public virtual extern int get_CountWithChildren([In] enumElementTypes eType, [In] bool bIncludeChildren = true);
		[SpecialName]
		[DispId(1745027086)]
		public virtual extern int get_ViewCount([In] enumCountViewTypes eViewType);
		[DispId(1610809452)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Package CreatePackage([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sDescription, [In, Optional] enumPackageTypes enumPackType);
		[DispId(1610809453)]
		public virtual extern void DeletePackage();
		[DispId(1610809454)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetCurrentElement();
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809455)]
		public virtual extern object GetHierarchyKeys();
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809456)]
		public virtual extern object KeyList([In] enumElementTypes eType);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809457)]
		public virtual extern string GetHierarchyPathName();
		/// <summary>
		/// DispId(0) makes this the default member, so late-bound callers can index the package
		/// directly; when eLookupType is omitted the lookup is by key.
		/// </summary>
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_Item([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Optional, DefaultParameterValue(enumPackageLookups.ePackageLookup_Key)] enumPackageLookups eLookupType, [In, Optional] enumElementTypes eType);
		[DispId(1610809458)]
		public virtual extern void LoadElements([In] enumElementTypes eType);
		[DispId(1610809459)]
		public virtual extern void MoveFirst();
		[DispId(1610809460)]
		public virtual extern void MoveLast();
		[DispId(1610809461)]
		public virtual extern void MovePrevious();
		[DispId(1610809462)]
		public virtual extern void MoveNext();
		/// <summary>
		/// With both arguments omitted, the weight is sent as the enum cast of -1 and bRefreshAll
		/// as false.
		/// </summary>
		[DispId(1610809463)]
		public virtual extern void Refresh([In] enumPackageWeights eWeight = (enumPackageWeights)(-1), [In] bool bRefreshAll = false);

		// Explicit Methods
		extern void _iPackage.MoveFirst();
		extern void _iPackage.MoveLast();
		extern void _iPackage.MoveNext();
		extern void _iPackage.MovePrevious();
		[return: MarshalAs(UnmanagedType.Interface)]
		extern Package _iPackage.CreatePackage([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sDescription, [In, Optional] enumPackageTypes enumPackType);
		extern void _iPackage.AddElement([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPackageLookups eElementLookup, [In] enumElementTypes eType);
		extern void _iPackage.DeletePackage();
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object _iPackage.GetCurrentElement();
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string _iPackage.GetHierarchyPathName();
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object _iPackage.GetHierarchyKeys();
		[return: MarshalAs(UnmanagedType.Struct)]
		[TypeLibFunc(0x40)]
		extern object _iPackage.KeyList([In] enumElementTypes eType);
		extern void _iPackage.Refresh([In] enumPackageWeights eWeight = (enumPackageWeights)(-1), [In] bool bRefreshAll = false);
		extern void _iPackage.LoadElements([In] enumElementTypes eType);
		// The interface's vtable gap placeholder; C# requires the class to implement it too.
		extern void _Package._VtblGap7_6();
	}

	#endregion

	#region Permission
	/// <summary>
	/// DefaultMember("ClassName") names the member that late-bound default access resolves to.
	/// </summary>
	[ClassInterface((short)0)]
	[Guid("65D33CDA-3C53-4520-8AEC-BA91267997AB")]
	[ComImport]
	[DefaultMember("ClassName")]
	public class PermissionClass : _Permission, Permission
	{
		[DispId(1610809370)]
		public virtual extern void Revert();
	}
	#endregion
	
	#region Permissions

	/// <summary>
	/// Implementing IEnumerable lets callers iterate the collection with foreach.
	/// </summary>
	[ComImport]
	[ClassInterface((short)0)]
	[Guid("7838DEDD-56DD-41D8-8F42-A24A7F4D9F00")]
	public class PermissionsClass : _Permissions, Permissions, IEnumerable
	{
		// Methods
		[DispId(1610809363)]
		public virtual extern void Revert();
		/// <summary>
		/// DispId(-4) is the standard enumerator DISPID, and the custom marshaler wraps the
		/// returned COM IEnumVARIANT as a managed IEnumerator. TypeLibFunc(0x40) marks the member
		/// hidden.
		/// </summary>
		[TypeLibFunc(0x40)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Also flagged hidden. It returns the new Permission as a COM interface pointer wrapped in
		/// a runtime-callable wrapper.
		/// </summary>
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(0x40)]
		public virtual extern Permission Add([In] int lPermissionID, [In] enumPermissions ePermissions);
	}
	#endregion
}
