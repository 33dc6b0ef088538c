/*
 * Declares the COM interface of a root package. Through it, managed code adds elements, creates
 * packages, counts and looks up elements, calls the Move methods, refreshes, and searches for
 * elements. Each member is a runtime-implemented stub that forwards to the COM server, and each
 * parameter is converted as its MarshalAs attribute states. Several results come back as VARIANTs
 * or IDispatch objects, so callers must inspect or cast them at run time.
 */
namespace ReqPro40 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [TypeLibType(4304)]
    [Guid("A478A82B-6DB3-4168-8C1D-5CE34C677132")]
    [ComImport]
    public interface _RootPackage {
        /// <summary>
        /// Calls go through the interface's COM table in member declaration order, so this member
        /// must keep its place ahead of AddElement. Removing, adding or reordering members here
        /// would shift every later call into the wrong slot.
        /// </summary>
        [SpecialName]
        void _VtblGap7_3();
        
        /// <summary>
        /// vValue travels as a VARIANT and is interpreted through eElementLookup, while eType is
        /// sent as a 32-bit integer.
        /// </summary>
        [DispId(1610809399)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddElement([In] [MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPackageLookups eElementLookup, [In, MarshalAs(UnmanagedType.I4)] enumElementTypes eType);
        
        /// <summary>
        /// This accessor is declared as a plain method because it takes arguments; eType is sent as
        /// a 32-bit integer together with the bIncludeChildren flag.
        /// </summary>
        [SpecialName]
        [DispId(1745027085)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_CountWithChildren([In, MarshalAs(UnmanagedType.I4)] enumElementTypes eType, [In] bool bIncludeChildren);
        
        [SpecialName]
        [DispId(1745027084)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ViewCount([In, MarshalAs(UnmanagedType.I4)] enumCountViewTypes eViewType);
        
        /// <summary>
        /// Only sName is required; when a caller omits the other two arguments, C# fills in the
        /// default value of each parameter's type.
        /// </summary>
        [DispId(1610809400)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Package CreatePackage([In] [MarshalAs(UnmanagedType.BStr)] string sName, [In] [Optional, MarshalAs(UnmanagedType.BStr)] string sDescription, [In, Optional] enumPackageTypes enumPackType);
        
        /// <summary>
        /// The result is typed only as an IDispatch object, so callers must cast it or use late
        /// binding to reach its members.
        /// </summary>
        [DispId(1610809401)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetCurrentElement();
        
        [DispId(1610809402)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetHierarchyPathName();
        
        [DispId(1610809403)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetHierarchyKeys();
        
        /// <summary>
        /// The returned VARIANT arrives as a plain object, so its actual shape must be checked
        /// before use.
        /// </summary>
        [DispId(1610809404)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object KeyList([In] enumElementTypes eType);
        
        /// <summary>
        /// This item accessor matches vValue according to eLookupType, which defaults to the key
        /// lookup; eType is optional and falls back to its type's default value.
        /// </summary>
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Item([In] [MarshalAs(UnmanagedType.Struct)] object vValue, [In] [Optional, DefaultParameterValue(enumPackageLookups.ePackageLookup_Key)] enumPackageLookups eLookupType, [In, Optional] enumElementTypes eType);
        
        [DispId(1610809405)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadElements([In] enumElementTypes eType);
        
        [DispId(1610809406)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveFirst();
        
        [DispId(1610809407)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveLast();
        
        [DispId(1610809408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MovePrevious();
        
        [DispId(1610809409)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveNext();
        
        /// <summary>
        /// A bare Refresh() sends the current weight and false for bRefreshAll.
        /// </summary>
        [DispId(1610809410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh([In, Optional, DefaultParameterValue(enumPackageWeights.ePackageWeight_Current)] enumPackageWeights eWeight, [In] bool bRefreshAll = false);
        
        /// <summary>
        /// Only eType and sName are required; when omitted, lStartElementKey is the int default,
        /// the start type is empty, and bMatchCase is false.
        /// </summary>
        [DispId(1610809411)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object FindPackageElements([In, MarshalAs(UnmanagedType.I4)] enumElementTypes eType, [In, MarshalAs(UnmanagedType.BStr)] string sName, [In, Optional] int lStartElementKey, [In] enumElementTypes eStartElementType = enumElementTypes.eElemType_Empty, [In] bool bMatchCase = false);
        
        /// <summary>
        /// sKeys is passed by reference, so besides returning a string, the server can replace the
        /// caller's variable.
        /// </summary>
        [SpecialName]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_HasChildrenByKey([In, MarshalAs(UnmanagedType.BStr), Out] ref string sKeys);
    }
}
