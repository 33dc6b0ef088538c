/*
 * Declares .NET bindings for a COM collection of views, letting managed code move through, look
 * up, add, delete, insert, save and revert views held by the COM object. ViewsClass is an imported
 * coclass whose extern members the runtime forwards to that object. Views___v0 is a hidden
 * interface that declares the same calls plus read-only metadata and cursor properties. Each
 * member present in both carries the same DispId, so either route reaches the same COM entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
namespace ReqPro40
{
/// <summary>
/// ComImport with ClassInterfaceType.None means no class interface is generated. Creating a
/// ViewsClass instantiates the COM class registered under this GUID, and every member call goes to
/// that object.
/// </summary>
[ComImport, Guid("E89ABDC8-B819-4C42-AC63-34698C0998EC"), ClassInterface(ClassInterfaceType.None)]
public class ViewsClass : _Views, Views, IEnumerable
{
	/// <summary>
	/// None of these methods has a managed body. The InternalCall and Runtime attributes tell the
	/// runtime to supply the call into the COM object. The DispIds match those on the same members
	/// in Views___v0.
	/// </summary>
	[DispId(1610809368)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern void MoveFirst();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809369)]
	public virtual extern void MoveLast();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809370)]
	public virtual extern void MoveNext();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809371)]
	public virtual extern void MovePrevious();
	/// <summary>
	/// get_CurrentPosition and set_CurrentPosition share one DispId because they are the get and
	/// put halves of a single COM property. SpecialName marks them as accessors rather than
	/// ordinary methods.
	/// </summary>
	[DispId(1745027085)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern int get_CurrentPosition();
	/// <summary>
	/// The position is passed by reference as In and Out, so the COM side reads the caller's
	/// variable and may write a value back into it.
	/// </summary>
	[DispId(1745027085)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern void set_CurrentPosition([In][Out] ref int p0);
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809372)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern View GetCurrentView();
	[DispId(1610809373)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	public virtual extern void Save();
	/// <summary>
	/// bRevertAll defaults to false, so a bare Revert() sends false to the COM object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809375)]
	public virtual extern void Revert([In] bool bRevertAll = false);
	/// <summary>
	/// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned COM
	/// enumerator as an IEnumerator, which lets foreach walk the collection.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(-4)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public virtual extern IEnumerator GetEnumerator();
	/// <summary>
	/// DispId 0 makes this the default member of the collection. The lookup value travels as a
	/// VARIANT, and eViewLookupType says how to read it; it defaults to lookup by key.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[SpecialName]
	[DispId(0)]
	[return: MarshalAs(UnmanagedType.Interface)]
	public virtual extern View get_Item([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
	/// <summary>
	/// Only the name, view type, primary query string and its format are required. The rest are
	/// optional, defaulting to empty strings and project-wide visibility. The last four are passed
	/// by reference, so the COM side may write back into them.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.Interface)]
	[DispId(1610809376)]
	public virtual extern View Add([In][MarshalAs(UnmanagedType.BStr)] string sName, [In] enumViewTypes eViewType, [In][MarshalAs(UnmanagedType.BStr)] string sPrimaryQueryString, [In] enumQueryFormats ePrimaryQueryStringFormat, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string sSecondaryQueryString, [In][Optional] enumQueryFormats eSecondaryQueryStringFormat, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sPropertyString, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sDescription, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sVersionReason, [In][Out][Optional][DefaultParameterValue(enumViewVisibility.eViewVis_ProjectWide)] ref enumViewVisibility eViewVisibility);
	/// <summary>
	/// Uses the same lookup value and lookup type pair as get_Item, with key lookup as the default.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809377)]
	public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
	/// <summary>
	/// Takes an existing View interface and returns a VARIANT, unlike Add, which builds a view from
	/// name, type and query arguments. It is marked restricted in the type library.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[DispId(1610809389)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object Insert([In][MarshalAs(UnmanagedType.Interface)] View oView);
}
/// <summary>
/// Hidden in the type library. Beyond the calls ViewsClass declares, it adds the metadata
/// properties, the Application and Project links, and the cursor and state flags.
/// </summary>
[ComImport, Guid("98A3D9DA-3849-4E8B-85EE-AA4001211FEE"), TypeLibType(TypeLibTypeFlags.FHidden)]
public interface Views___v0 : IEnumerable
{
	/// <summary>
	/// The Class* properties are restricted, read-only getters; the string ones come back as BSTRs
	/// converted to .NET strings.
	/// </summary>
	[DispId(1745027095)]
	string ClassName
	{
		[DispId(1745027095)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	[DispId(1745027094)]
	string ClassVersion
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027094)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	[DispId(1745027093)]
	string ClassDescription
	{
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027093)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	[DispId(1745027092)]
	int ClassID
	{
		[DispId(1745027092)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	/// <summary>
	/// Application and Project are fetched as COM interface pointers on each access, since the
	/// getters are extern calls.
	/// </summary>
	[DispId(1745027091)]
	Application Application
	{
		[DispId(1745027091)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
	[DispId(1745027090)]
	Project Project
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027090)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809368)]
	void MoveFirst();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809369)]
	void MoveLast();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809370)]
	void MoveNext();
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1610809371)]
	void MovePrevious();
	/// <summary>
	/// IndexerName compiles this indexer as IsInKeyset, so views[key] in C# sends an int key and
	/// gets back a bool.
	/// </summary>
	[DispId(1745027089)]
	[IndexerName("IsInKeyset")]
	bool this[[In] int lKey]
	{
		[DispId(1745027089)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	/// <summary>
	/// IsEOF and IsBOF are read-only flags fetched from the COM object on every access, with no
	/// managed caching.
	/// </summary>
	[DispId(1745027088)]
	bool IsEOF
	{
		[DispId(1745027088)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	[DispId(1745027087)]
	bool IsBOF
	{
		[DispId(1745027087)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	/// <summary>
	/// ItemCurrent is declared as returning a Document interface, while GetCurrentView returns a
	/// View.
	/// </summary>
	[DispId(1745027086)]
	Document ItemCurrent
	{
		[DispId(1745027086)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	/// <summary>
	/// CurrentPosition appears here as explicit accessor methods rather than a C# property,
	/// matching ViewsClass.
	/// </summary>
	[DispId(1745027085)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	int get_CurrentPosition();
	[DispId(1745027085)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void set_CurrentPosition([In][Out] ref int p0);
	[DispId(1745027084)]
	int CurrentKey
	{
		[DispId(1745027084)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	[return: MarshalAs(UnmanagedType.Interface)]
	[DispId(1610809372)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	View GetCurrentView();
	/// <summary>
	/// Count and IsModified are read-only, with no setter declared.
	/// </summary>
	[DispId(1745027083)]
	int Count
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1745027083)]
		get;
	}
	[DispId(1745027082)]
	bool IsModified
	{
		[DispId(1745027082)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		get;
	}
	[DispId(1610809373)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void Save();
	[DispId(1610809375)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void Revert([In] bool bRevertAll = false);
	/// <summary>
	/// new hides IEnumerable.GetEnumerator, so calls through this interface reach the COM-marshaled
	/// enumerator.
	/// </summary>
	[DispId(-4)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	new IEnumerator GetEnumerator();
	/// <summary>
	/// Default member, matching ViewsClass.get_Item in DispId and parameters.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(0)]
	[return: MarshalAs(UnmanagedType.Interface)]
	[SpecialName]
	View get_Item([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
	/// <summary>
	/// Same signature and DispId as ViewsClass.Add; the trailing reference parameters may come back
	/// changed.
	/// </summary>
	[DispId(1610809376)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[return: MarshalAs(UnmanagedType.Interface)]
	View Add([In][MarshalAs(UnmanagedType.BStr)] string sName, [In] enumViewTypes eViewType, [In][MarshalAs(UnmanagedType.BStr)] string sPrimaryQueryString, [In] enumQueryFormats ePrimaryQueryStringFormat, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string sSecondaryQueryString, [In][Optional] enumQueryFormats eSecondaryQueryStringFormat, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sPropertyString, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sDescription, [In][Out][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] ref string sVersionReason, [In][Out][Optional][DefaultParameterValue(enumViewVisibility.eViewVis_ProjectWide)] ref enumViewVisibility eViewVisibility);
	[DispId(1610809377)]
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	void Delete([In][MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In] enumViewLookups eViewLookupType = enumViewLookups.eViewLookup_Key);
	/// <summary>
	/// Restricted like its ViewsClass counterpart; the returned VARIANT arrives as a boxed object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[DispId(1610809389)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object Insert([In][MarshalAs(UnmanagedType.Interface)] View oView);
}
}
