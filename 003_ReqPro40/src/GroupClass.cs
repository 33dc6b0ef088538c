/*
 * Exposes one COM group object and its permission settings. Each single-permission getter finds
 * one entry: vValue is read according to the lookup enum, which defaults to
 * ePermissionsLookups_Key, so a plain key is expected unless another lookup kind is named. Each
 * plural getter returns the whole Permissions collection under the given key. Revert is also
 * exposed and takes no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("F5AC77E6-4C44-48AF-AD5B-3CF63089568E"), ClassInterface(ClassInterfaceType.None)]
    public class GroupClass : _Group, Group
    {
        /// <summary>
        /// Example: get_AttrPermission(5, 12) finds entry 12 by key under lReqTypePermissionKey 5;
        /// passing another enumPermissionsLookups value changes how 12 is matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027123)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_AttrPermission([In] int lReqTypePermissionKey, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPermissionsLookups ePermissionLookups = enumPermissionsLookups.ePermissionsLookups_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027122)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_ReqTraceabilityPermission([In] int lReqTypeKey, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPermissionsLookups ePermissionLookups = enumPermissionsLookups.ePermissionsLookups_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027121)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permissions get_ReqTraceabilityPermissions([In] int lReqTypeKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027119)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_ReqTypePropertyPermission([In] int lReqTypeKey, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPermissionsLookups ePermissionLookups = enumPermissionsLookups.ePermissionsLookups_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027118)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permissions get_ReqTypePropertyPermissions([In] int lReqTypeKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027115)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permissions get_AttrPermissions([In] int lReqTypePermKey);
        /// <summary>
        /// Unlike the other single getters, this one takes no outer key, only the value and its
        /// lookup kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027113)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_DocTypePermission([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPermissionsLookups ePermissionsLookups = enumPermissionsLookups.ePermissionsLookups_Key);
        /// <summary>
        /// Needs two keys, lReqTypePermissionKey and lAttrPermissionKey, before vValue is resolved;
        /// the plural form takes the same pair and returns the full Permissions collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027112)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_ListItemPermission([In] int lReqTypePermissionKey, [In] int lAttrPermissionKey, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumPermissionsLookups ePermissionLookups = enumPermissionsLookups.ePermissionsLookups_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027111)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permissions get_ListItemPermissions([In] int lReqTypePermissionKey, [In] int lAttrPermissionKey);
        [DispId(1610809406), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Revert();
    }
}
