#pragma warning disable 1591

namespace ReqPro40 {

    /// <summary>
    /// The managed version of the ServerInformationClass COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("439C7B20-4D66-406C-91F8-D3B3A55E7D6E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ServerInformationClass : _ServerInformation, ServerInformation {
        /// <summary>
        /// Provides the string corresponding to the enumerator value specified by eEventType.
        /// </summary>
        /// <returns>Corresponding string value</returns>
        /// <param name="eEventType">Enumeration value to convert</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvEventType([System.Runtime.InteropServices.In()] enumEventTypes eEventType);
        
        /// <summary>
        /// Provides the string corresponding to the enumerator value specified by eContextState.
        /// </summary>
        /// <returns>Corresponding string value</returns>
        /// <param name="eContextState">Enumeration value to convert</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvContextState([System.Runtime.InteropServices.In()] enumContextStates eContextState);
        
        /// <returns>String value</returns>
        /// <param name="eDataType">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvAttrValueDataType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumAttrDataTypes eDataType);
        
        /// <returns>String value of the Direction</returns>
        /// <param name="eRelDir">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvRelationshipDirection([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumRelationshipDirections eRelDir);
        
        /// <returns>String value of the relationship type</returns>
        /// <param name="eRelType">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvRelationshipType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumRelationshipTypes eRelType);
        
        /// <returns>Enum value of the relationship type</returns>
        /// <param name="eRelDir">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        public virtual extern enumRelationshipTypes get_ConvRelationshipDirectionToType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumRelationshipDirections eRelDir);
        
        /// <returns>String value of the query base type</returns>
        /// <param name="eQueryBaseType">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvQueryBaseType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumQueryBaseTypes eQueryBaseType);
        
        /// <returns>String value of the event subtype</returns>
        /// <param name="eEventSubType">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvEventSubType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumEventSubTypes eEventSubType);
        
        /// <returns>String value of the event data type</returns>
        /// <param name="eEventDataType">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvEventDataType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumEventDataTypes eEventDataType);
        
        /// <returns>String value of the requirement weight</returns>
        /// <param name="eWeight">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvRequirementWeight([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumRequirementsWeights eWeight);
        
        /// <returns>String value of the view visibility</returns>
        /// <param name="eViewVisibility">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvViewVisibility([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumViewVisibility eViewVisibility);
        
        /// <returns>String value of the View type</returns>
        /// <param name="eViewType">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvViewType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumViewTypes eViewType);
        
        /// <returns>String value of the return type.</returns>
        /// <param name="eReturnTypes">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvReturnType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumReturnTypes eReturnTypes);
        
        /// <returns>Parameter Type</returns>
        /// <param name="eParamTypes">Input Enum code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvParamType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumParamTypes eParamTypes);
        
        /// <returns>String value of the database type</returns>
        /// <param name="eDatabaseTypes">Input Enum Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvDatabaseType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumDatabaseTypes eDatabaseTypes);
        
        /// <returns>Returns the string value of the enumeration</returns>
        /// <param name="ePermissions">Input Enumeration Code</param>
        /// <param name="eClassID">Class ID</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvPermissions([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermissions, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.Optional()] ref enumInterfaceIdentifiers eClassID);
        
        /// <returns>String representation of the color enmum</returns>
        /// <param name="eReqTypeColor">Input Enumeration Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvReqTypesColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumReqColors eReqTypeColor);
        
        /// <returns>String representation of the style enum</returns>
        /// <param name="eReqTypeStyle">Input Enumeration Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvReqTypesStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumReqStyles eReqTypeStyle);
        
        /// <returns>String reperesentation of project flags enum</returns>
        /// <param name="eFlags">Input Enumeration Code</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvProjectFlags([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumProjectFlags eFlags);
        
        /// <returns>The string upon return is the string of the enum</returns>
        /// <param name="eDiscEmailConfigStatus">The enum code number</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ConvDiscEmailConfigStatus([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumDiscussionEmailConfigurationStatus eDiscEmailConfigStatus);
        
        /// <returns>A String representation of the object</returns>
        /// <param name="oObject">The object to have a string</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_ObjectBlurb([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object oObject);
        
        /// <returns>TRUE if permission is set to read</returns>
        /// <param name="ePermission">The read permission</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        public virtual extern bool get_OKToRead([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermission);
        
        /// <returns>Indicates whether the write permission is an allowed permission</returns>
        /// <param name="ePermission">The write permission</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        public virtual extern bool get_OKToWrite([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermission);
        
        /// <returns>Indicates whether write security is an allowed permission</returns>
        /// <param name="ePermission">The write security permission</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        public virtual extern bool get_OKToWriteSecurity([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermission);
        
        /// <returns>Indicates whether write structure is an allowed permission</returns>
        /// <param name="ePermission">The write structure permission</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        public virtual extern bool get_OKToWriteStructure([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermission);
        
        /// <returns>Indicates whether create is an allowed permission</returns>
        /// <param name="ePermission">The create permission</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        public virtual extern bool get_OKToCreate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermission);
        
        /// <returns>Indicates whether delete is an allowed permission</returns>
        /// <param name="ePermission">The delete permission</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        public virtual extern bool get_OKToDelete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref enumPermissions ePermission);
        
        /// <summary>
        /// GetNextVersionNumber Takes a valid version number and returns the valid version 
        /// number following the version number.
        /// </summary>
        /// <returns>String</returns>
        /// <param name="sVersionNumber">The version number which we wish to find the succeeding version number</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetNextVersionNumber([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionNumber);
        
        /// <summary>
        /// CompareVersionNumber Takes two version numbers and compares the two.
        /// </summary>
        /// <returns>Variant</returns>
        /// <param name="sNumber1">The first version number</param>
        /// <param name="sNumber2">The second version number</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object CompareVersionNumber([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sNumber1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sNumber2);
        
        /// <returns>Passed/not</returns>
        /// <param name="sRQSPath">The path to the RQS folder</param>
        /// <param name="bUseLockFile">Use a lock file</param>
        /// <param name="bSuppressEvent">Don't trigger an event record</param>
        /// <param name="bForceCompact">Don't check for disk space</param>
        /// <param name="bRunCleanup">Run cleanup</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        public virtual extern bool AutoCompactDatabase([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sRQSPath, [System.Runtime.InteropServices.In()] bool bUseLockFile = false, [System.Runtime.InteropServices.In()] bool bSuppressEvent = false, [System.Runtime.InteropServices.In()] bool bForceCompact = false, [System.Runtime.InteropServices.In()] bool bRunCleanup = true);
        
        /// <summary>
        /// ConvertDate Takes a string and converts it to the componant parts of year 
        /// month day hour minute second.
        /// </summary>
        /// <returns>Nothing</returns>
        /// <param name="sDate">The date to convert</param>
        /// <param name="lYear">The filled year</param>
        /// <param name="lMonth">The filled month</param>
        /// <param name="lDate">The filled day</param>
        /// <param name="lHour">The filled hour</param>
        /// <param name="lMinute">The filled minute</param>
        /// <param name="lSecond">The filled second</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        public virtual extern void ConvertDate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int lYear, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int lMonth, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int lDate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int lHour, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int lMinute, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int lSecond);
    }
}
#pragma warning restore 1591
