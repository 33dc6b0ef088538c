/*
 * Declares the COM interface for one relationship between requirements. It gives the source and
 * destination requirement objects or VARIANT details about them, plus a permission check, Delete
 * and Revert.
 */
namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("97115647-4C10-4A37-AA7A-9728FCD599CE"), TypeLibType((short) 4304)]
    public interface _Relationship
    {
        [DispId(0x6003004c)]
        void Delete();
        /// <summary>
        /// Given oLocalRequirement, returns a VARIANT whose content is chosen by
        /// eRequirementInfoType.
        /// </summary>
        [DispId(0x68030043)][return: MarshalAs(UnmanagedType.Struct)]
        object get_RelatedRequirementInfo([In, MarshalAs(UnmanagedType.Interface)] Requirement oLocalRequirement, [In] enumObjectInfoTypes eRequirementInfoType);
        /// <summary>
        /// When eWeight is omitted, eReqWeight_Empty is passed; get_SourceRequirement below uses
        /// the same default.
        /// </summary>
        [DispId(0x68030042)][return: MarshalAs(UnmanagedType.Interface)]
        Requirement get_DestinationRequirement([In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Empty);
        [DispId(0x68030041)][return: MarshalAs(UnmanagedType.Struct)]
        object get_DestinationRequirementInfo([In] enumObjectInfoTypes eRequirementInfoType);
        [DispId(0x68030040)][return: MarshalAs(UnmanagedType.Interface)]
        Requirement get_SourceRequirement([In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Empty);
        [DispId(0x6803003f)][return: MarshalAs(UnmanagedType.Struct)]
        object get_SourceRequirementInfo([In] enumObjectInfoTypes eRequirementInfoType);
        /// <summary>
        /// ePermission is passed by reference, so a caller must hold it in a variable rather than
        /// pass a literal.
        /// </summary>
        [DispId(0x68030033)]
        bool get_IsPermitted([In, Out] ref enumPermissions ePermission);
        [DispId(0x6003004d)]
        void Revert([In] bool bRevertAll = false);
    }
}
