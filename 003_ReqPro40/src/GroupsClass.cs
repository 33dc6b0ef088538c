/*
 * Exposes the COM collection of groups. Add creates a group, Delete removes one found by lookup,
 * Revert is also exposed, and IEnumerable lets foreach walk the groups through COM enumeration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("BD702061-F820-48F7-9ACB-0FF5A27D1768"), ClassInterface(ClassInterfaceType.None)]
    public class GroupsClass : _Groups, Groups, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
        public virtual extern void Revert();
        /// <summary>
        /// Only sName and eProjectPermissions are required; sDescription is an optional BSTR, and
        /// each of the five default access permissions falls back to ePermission_Read when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Group Add([In, MarshalAs(UnmanagedType.BStr)] string sName, [In] enumPermissions eProjectPermissions, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sDescription, [In] enumPermissions eDefaultProjectAccessPermissions = enumPermissions.ePermission_Read, [In] enumPermissions eDefaultDocTypeAccessPermissions = enumPermissions.ePermission_Read, [In] enumPermissions eDefaultReqTypeAccessPermissions = enumPermissions.ePermission_Read, [In] enumPermissions eDefaultAttributeAccessPermissions = enumPermissions.ePermission_Read, [In] enumPermissions eDefaultListItemAccessPermissions = enumPermissions.ePermission_Read);
        /// <summary>
        /// vValue is a VARIANT read as a key unless eGroupLookups names another lookup kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumGroupLookups eGroupLookups = enumGroupLookups.eGroupLookups_Key);
        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enumerator ID; the custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
