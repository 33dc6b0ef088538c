/*
 * Exposes the COM collection of list items, supporting Add, Delete, Revert and foreach
 * enumeration, with each call forwarded to the COM object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("528BE3D2-98C4-44CB-8A5B-6EB8E9756B24")]
    public class ListItemsClass : _ListItems, ListItems, IEnumerable
    {
        /// <summary>
        /// lItemRank and sItemText are required; bDefault is false unless given, and the new
        /// ListItem is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809367)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ListItem Add([In] int lItemRank, [In, MarshalAs(UnmanagedType.BStr)] string sItemText, [In] bool bDefault = false);
        /// <summary>
        /// vValue is read by key unless another enumListItemLookups value is given; oChangeTo is
        /// optional and passed by reference, and because it is marked IDispatchConstant it defaults
        /// to an empty IDispatch when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Optional, DefaultParameterValue(enumListItemLookups.eListItemLookups_Key)] enumListItemLookups eListItemsLookups, [In, Optional, IDispatchConstant, Out, MarshalAs(UnmanagedType.Interface)] ref ListItem oChangeTo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
        public virtual extern void Revert([In, Optional, Out, DefaultParameterValue(false)] ref bool bRevertAll);
        /// <summary>
        /// Uses the same COM enumerator bridge as the other collections: dispatch ID -4 plus the
        /// IEnumVARIANT-to-IEnumerator marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
