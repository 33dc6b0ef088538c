/*
 * Declares the COM interface for one group's permissions on document types, requirement types,
 * requirement type properties, traceability, attributes and list items. Single lookups take a
 * VARIANT value read according to an enumPermissionsLookups kind, which defaults to key. The
 * matching plural getters take the same parent keys and return a whole Permissions collection.
 * Revert takes no arguments.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _Group Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("D15D6335-5A1E-4541-85AC-5F1A7B8FB4B7")]
    public interface _Group
    {
        
        /// <summary>
        /// Scoped by a requirement type permission key, and the value is then looked up inside that
        /// scope.
        /// </summary>
        [DispId(1745027123)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_AttrPermission([In()] int lReqTypePermissionKey, [In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] enumPermissionsLookups ePermissionLookups = ReqPro40.enumPermissionsLookups.ePermissionsLookups_Key);
        
        [DispId(1745027122)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_ReqTraceabilityPermission([In()] int lReqTypeKey, [In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] enumPermissionsLookups ePermissionLookups = ReqPro40.enumPermissionsLookups.ePermissionsLookups_Key);
        
        /// <summary>
        /// Returns every traceability permission for the requirement type key, where
        /// get_ReqTraceabilityPermission picks a single one.
        /// </summary>
        [DispId(1745027121)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permissions get_ReqTraceabilityPermissions([In()] int lReqTypeKey);
        
        [DispId(1745027119)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_ReqTypePropertyPermission([In()] int lReqTypeKey, [In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] enumPermissionsLookups ePermissionLookups = ReqPro40.enumPermissionsLookups.ePermissionsLookups_Key);
        
        [DispId(1745027118)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permissions get_ReqTypePropertyPermissions([In()] int lReqTypeKey);
        
        /// <summary>
        /// Plural form of get_AttrPermission, scoped by the same requirement type permission key.
        /// </summary>
        [DispId(1745027115)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permissions get_AttrPermissions([In()] int lReqTypePermKey);
        
        /// <summary>
        /// Takes no parent key, so document type permissions are looked up by value and lookup kind
        /// alone.
        /// </summary>
        [DispId(1745027113)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_DocTypePermission([In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] enumPermissionsLookups ePermissionsLookups = ReqPro40.enumPermissionsLookups.ePermissionsLookups_Key);
        
        /// <summary>
        /// Needs two parent keys, a requirement type permission and an attribute permission,
        /// because list items sit beneath an attribute. Example: passing keys 5 and 9 with a value
        /// narrows the lookup to list items under attribute permission 9 within requirement type
        /// permission 5.
        /// </summary>
        [DispId(1745027112)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_ListItemPermission([In()] int lReqTypePermissionKey, [In()] int lAttrPermissionKey, [In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] enumPermissionsLookups ePermissionLookups = ReqPro40.enumPermissionsLookups.ePermissionsLookups_Key);
        
        /// <summary>
        /// Returns the whole list item permission collection for the same two parent keys that
        /// get_ListItemPermission uses.
        /// </summary>
        [DispId(1745027111)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permissions get_ListItemPermissions([In()] int lReqTypePermissionKey, [In()] int lAttrPermissionKey);
        
        [DispId(1610809406)]
        void Revert();
    }
}

#pragma warning restore CS1591
