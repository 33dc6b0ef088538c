/*
 * Declares the COM interface for a collection of Group objects, which can be enumerated with
 * foreach and changed through Add, Delete and Revert. Add takes a required project permission, and
 * each default access permission falls back to read when omitted. Delete finds a group by a
 * VARIANT value and an enumGroupLookups kind that defaults to key.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// _Groups Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("A971DAFF-664F-48CF-9E1B-B9173560BDE9")]
    public interface _Groups : System.Collections.IEnumerable
    {
        
        [DispId(1610809361)]
        void Revert();
        
        /// <summary>
        /// Only sName and eProjectPermissions are required. For example, Add("Reviewers", p) sets
        /// the project, document type, requirement type, attribute and list item default access
        /// permissions all to ePermission_Read.
        /// </summary>
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Group Add([In()] [MarshalAs(UnmanagedType.BStr)] string sName, [In()] enumPermissions eProjectPermissions, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] string sDescription, [In()] enumPermissions eDefaultProjectAccessPermissions = ReqPro40.enumPermissions.ePermission_Read, [In()] enumPermissions eDefaultDocTypeAccessPermissions = ReqPro40.enumPermissions.ePermission_Read, [In()] enumPermissions eDefaultReqTypeAccessPermissions = ReqPro40.enumPermissions.ePermission_Read, [In()] enumPermissions eDefaultAttributeAccessPermissions = ReqPro40.enumPermissions.ePermission_Read, [In()] enumPermissions eDefaultListItemAccessPermissions = ReqPro40.enumPermissions.ePermission_Read);
        
        /// <summary>
        /// vValue is a VARIANT read according to eGroupLookups, so the same call can delete by key
        /// or by another supported lookup.
        /// </summary>
        [DispId(1610809365)]
        void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object vValue, [In()] enumGroupLookups eGroupLookups = ReqPro40.enumGroupLookups.eGroupLookups_Key);

        /// <summary>
        /// DispId -4 is the standard COM enumerator slot, and the marshaler turns the returned
        /// enumerator into an IEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}

#pragma warning restore CS1591
