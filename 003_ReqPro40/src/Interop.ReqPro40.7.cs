#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport with this GUID makes new RootPackageClass() ask COM to create the object with that
    /// class ID, and ClassInterfaceType.None keeps the class from exposing an automatic class
    /// interface beyond the three listed.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5F1478E9-4D36-44C6-B875-987DAA546134")]
    public class RootPackageClass : _RootPackage, RootPackage, _iPackage
    {
        /// <summary>
        /// InternalCall with the Runtime code type leaves the body to the runtime, which converts
        /// the arguments and calls the COM method; vValue travels as a VARIANT, and eElementLookup
        /// and eType go as plain enum values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809399)]
        public virtual extern void AddElement([In][MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPackageLookups eElementLookup, [In] enumElementTypes eType);

        /// <summary>
        /// SpecialName marks this as a property getter; because the property takes two arguments,
        /// C# callers invoke get_CountWithChildren as a method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027085)]
        public virtual extern int get_CountWithChildren([In] enumElementTypes eType, [In] bool bIncludeChildren);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027084)]
        public virtual extern int get_ViewCount([In] enumCountViewTypes eViewType);

        /// <summary>
        /// sDescription and enumPackType are marked Optional, and the new package comes back as an
        /// interface pointer wrapped as Package.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809400)]
        public virtual extern Package CreatePackage([In][MarshalAs(UnmanagedType.BStr)] string sName, [Optional][In][MarshalAs(UnmanagedType.BStr)] string sDescription, [Optional][In] enumPackageTypes enumPackType);

        /// <summary>
        /// The result is marshalled as IDispatch, so it arrives as a plain object that the caller
        /// must cast to the interface it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1610809401)]
        public virtual extern object GetCurrentElement();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809402)]
        public virtual extern string GetHierarchyPathName();

        /// <summary>
        /// Marshalling the return as Struct means a VARIANT is converted to a managed object; a
        /// SAFEARRAY inside it, for example, arrives as a managed array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809403)]
        public virtual extern object GetHierarchyKeys();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809404)]
        public virtual extern object KeyList([In] enumElementTypes eType);

        /// <summary>
        /// DispId 0 makes this the default member of the dispatch interface; when eLookupType is
        /// omitted it is treated as a key lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0)]
        public virtual extern object get_Item([In][MarshalAs(UnmanagedType.Struct)] object vValue, [Optional][DefaultParameterValue(enumPackageLookups.ePackageLookup_Key)][In] enumPackageLookups eLookupType, [Optional][In] enumElementTypes eType);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809405)]
        public virtual extern void LoadElements([In] enumElementTypes eType);

        /// <summary>
        /// The four Move methods take no arguments and return nothing, so any effect they have
        /// stays inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809406)]
        public virtual extern void MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809407)]
        public virtual extern void MoveLast();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809408)]
        public virtual extern void MovePrevious();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809409)]
        public virtual extern void MoveNext();

        /// <summary>
        /// The default eWeight is -1 cast to the enum, which need not match a named member; it is
        /// passed through unchanged, and bRefreshAll defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809410)]
        public virtual extern void Refresh([In] enumPackageWeights eWeight = (enumPackageWeights)(-1), [In] bool bRefreshAll = false);

        /// <summary>
        /// When omitted, eStartElementType is the empty element type and bMatchCase is false; the
        /// matches come back wrapped in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809411)]
        public virtual extern object FindPackageElements([In] enumElementTypes eType, [In][MarshalAs(UnmanagedType.BStr)] string sName, [Optional][In] int lStartElementKey, [In] enumElementTypes eStartElementType = enumElementTypes.eElemType_Empty, [In] bool bMatchCase = false);

        /// <summary>
        /// sKeys is an in/out BSTR passed by ref, so the callee may overwrite the caller's string,
        /// separate from the string it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1745027072)]
        public virtual extern string get_HasChildrenByKey([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sKeys);

        /// <summary>
        /// Explicit implementations like this one are reached only through an _iPackage-typed
        /// reference, not through the public members of the same name, and they carry no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.MoveLast();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.MovePrevious();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Package _iPackage.CreatePackage([In][MarshalAs(UnmanagedType.BStr)] string sName, [Optional][In][MarshalAs(UnmanagedType.BStr)] string sDescription, [Optional][In] enumPackageTypes enumPackType);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.AddElement([In][MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPackageLookups eElementLookup, [In] enumElementTypes eType);

        /// <summary>
        /// DeletePackage is public yet, unlike its neighbours, has no DispId attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DeletePackage();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object _iPackage.GetCurrentElement();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string _iPackage.GetHierarchyPathName();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object _iPackage.GetHierarchyKeys();

        /// <summary>
        /// TypeLibFunc(64) sets the hidden flag, hiding KeyList from type browsers on the _iPackage
        /// view, while the public KeyList carries no such flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(64)]
        extern object _iPackage.KeyList([In] enumElementTypes eType);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.Refresh([In] enumPackageWeights eWeight = (enumPackageWeights)(-1), [In] bool bRefreshAll = false);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _iPackage.LoadElements([In] enumElementTypes eType);

        // The interface's vtable gap placeholder; C# requires the class to implement it too.
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void _RootPackage._VtblGap7_3();
    }

    /// <summary>
    /// Like RootPackageClass, this class is created from its GUID and reachable only through
    /// _RoseItem and RoseItem.
    /// </summary>
    [ComImport]
    [Guid("FDC74F42-A32C-41E2-B949-89745A81FF86")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RoseItemClass : _RoseItem, RoseItem
    {
        /// <summary>
        /// The getter and setter share DispId 1745027081, as a dispatch property get and put do,
        /// and both are flagged hidden.
        /// </summary>
        [TypeLibFunc(64)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1745027081)]
        public virtual extern string get_CtlUnitFile();

        /// <summary>
        /// The new value goes by ref as an in/out BSTR, so a C# caller must pass a variable, not a
        /// literal, and the callee may rewrite it.
        /// </summary>
        [TypeLibFunc(64)]
        [SpecialName]
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_CtlUnitFile([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Revert and Save take no arguments; whatever they restore or persist is held by the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809374)]
        [TypeLibFunc(64)]
        public virtual extern void Revert();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        [DispId(1610809375)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Implementing IEnumerable lets callers iterate the collection with foreach through
    /// GetEnumerator.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("07F8E87C-621B-4B7B-AD5F-BAA697D4DE7E")]
    public class RoseItemsClass : _RoseItems, RoseItems, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID; the custom marshaler wraps the COM
        /// enumerator so it can be used as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        public virtual extern void Revert();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809357)]
        [TypeLibFunc(64)]
        public virtual extern void Save();

        /// <summary>
        /// All three arguments go by ref, so callers must pass variables, whose values the callee
        /// may change before returning the new RoseItem.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RoseItem Add([In][Out][MarshalAs(UnmanagedType.BStr)] ref string sCtlUnitFile, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sItemKey, [In][Out] ref int lItemType);

        /// <summary>
        /// vRoseItemLookupValue travels as a VARIANT, and when the lookup type is omitted it is
        /// treated as a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809359)]
        [TypeLibFunc(64)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object vRoseItemLookupValue, [In] enumRelatedValueLookups eRoseItemLookupType = enumRelatedValueLookups.eRelatedValueLookup_Key);
    }
}
