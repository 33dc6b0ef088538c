/*
 * Declares the COM collection of Rose items. It can be enumerated with foreach through the
 * custom-marshaled GetEnumerator, and it exposes Add, Delete, Revert and Save, each forwarded to
 * the COM server. Add returns the new RoseItem.
 */
namespace ReqPro40 {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [TypeLibType(4304)]
    [Guid("D92AF08E-C22F-4B1D-8D64-2D2B5084A303")]
    [ComImport]
    public interface _RoseItems : IEnumerable {
        /// <summary>
        /// Marked new so that calls made through this interface use the marshaled enumerator
        /// instead of the inherited IEnumerable method.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
        
        [DispId(1610809356)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Revert();
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        void Save();
        
        /// <summary>
        /// All three arguments are in-out references, so callers must pass variables rather than
        /// literals, and the server may overwrite sCtlUnitFile, sItemKey and lItemType before it
        /// returns.
        /// </summary>
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        RoseItem Add([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sCtlUnitFile, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sItemKey, [In, Out] ref int lItemType);
        
        /// <summary>
        /// vRoseItemLookupValue is sent as a VARIANT and matched according to eRoseItemLookupType,
        /// which defaults to the key lookup when omitted.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        void Delete([In] [MarshalAs(UnmanagedType.Struct)] object vRoseItemLookupValue, [In] enumRelatedValueLookups eRoseItemLookupType = enumRelatedValueLookups.eRelatedValueLookup_Key);
    }
}
