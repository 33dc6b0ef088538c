/*
 * Declares the managed view of a COM document object in the ReqPro40 library. It exposes the
 * document's file, version, state and permission properties, lookups of its revisions,
 * requirements and related items, and operations that save, revert, refresh, delete or record file
 * details. Every member forwards through COM interop to the object behind the interface, so no
 * logic runs here. Strings cross as BSTRs and untyped lookup values as VARIANTs. Calls bind by
 * vtable position, so the order of members, the order of accessors within each property and the
 * gap placeholders decide which native slot each call reaches.
 */
namespace ReqPro40
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid marks the interface as implemented by an existing COM object. A
    /// cast of a runtime callable wrapper to it succeeds only if that object answers QueryInterface
    /// for this IID. With no InterfaceType attribute the interface is treated as dual.
    /// </summary>
    [ComImport]
    [Guid("494404F5-1126-4A83-B32E-8F39B2F67900")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Document___v1
    {
        /// <summary>
        /// DispId 0 makes ClassName the default member for late-bound callers. TypeLibFunc 0x40 is
        /// the FHidden flag, also used on several later members; it hides them from type library
        /// browsers without changing how they are called.
        /// </summary>
        [DispId(0)]
        string ClassName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030244)]
        string ClassVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030244), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030243)]
        string ClassDescription { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030243), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030242)]
        int ClassID { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x68030242)] get; }
        /// <summary>
        /// IndexerName publishes this indexer as a parameterized property called IsPermitted. C#
        /// code reads it as doc[permission] and gets a bool for that single enumPermissions value.
        /// </summary>
        [IndexerName("IsPermitted"), DispId(0x68030241)]
        bool this[[In] enumPermissions ePermissions] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030241)] get; }
        [DispId(0x68030240)]
        enumPermissions Permissions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030240)] get; }
        /// <summary>
        /// Name has both accessors, so assigning it sends a BSTR to the object. Whether the change
        /// persists is decided by the object, and IsModified and Save are the members shown for
        /// that.
        /// </summary>
        [DispId(0x6803023F)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023F)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023F)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803023E)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023E)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023E)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803023D)]
        string Filename { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023D)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803023B)]
        string FileDirectory { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023B)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023B)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803023A)]
        string FileExtension { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803023A)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030239)]
        string FullPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030239)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030238)]
        string FileDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030238)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030237)]
        string FileFlags { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030237)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030236)]
        int FileVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030236), TypeLibFunc((short) 0x40)] get; }
        [DispId(0x68030235)]
        string VersionNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030235)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030235)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030234)]
        string NextVersionNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030234)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Here the setter is declared before the getter. Accessor order fixes their vtable slots,
        /// so swapping them would route reads to the native setter and writes to the getter.
        /// </summary>
        [DispId(0x68030233)]
        string VersionLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030233)][param: In, MarshalAs(UnmanagedType.BStr)] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030233)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030232)]
        string VersionDateTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030232)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// VersionUser returns the user as a COM interface wrapper. VersionUserKey exposes the same
        /// link as a plain int, which avoids creating that wrapper.
        /// </summary>
        [DispId(0x68030231)]
        User VersionUser { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030231)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030230)]
        int VersionUserKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030230)] get; }
        [DispId(0x6803022F)]
        string VersionReason { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803022F)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803022F)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6803022E)]
        string GUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803022E)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803022C)]
        int Key { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803022C)] get; }
        [DispId(0x6803022B)]
        int DocTypeKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803022B)] get; }
        [DispId(0x6803022A)]
        DocType DocType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803022A)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030229)]
        string State { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030229)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030228)]
        string DBState { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030228)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030046)]
        void Save();
        /// <summary>
        /// bRevertAll defaults to false. C# compiles the default into each call site, so changing
        /// it here affects callers only when they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030048)]
        void Revert([In] bool bRevertAll = false);
        [DispId(0x68030227)]
        bool IsModified { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030227)] get; }
        [DispId(0x68030226)]
        bool IsOffline { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x68030226)] get; }
        [DispId(0x68030225)]
        bool OfflineFullPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030225), TypeLibFunc((short) 0x40)] get; }
        [DispId(0x68030224)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030224)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030223)]
        Project Project { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030223)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030222)]
        Revisions Revisions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030222)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// SpecialName marks this as the getter of a parameterized property, so C# calls it as a
        /// method. The lookup value is marshaled as a VARIANT, so it may be a number or a string.
        /// The enum says how to read it: get_Revision(3) passes 3 with eRevLookup_RevNumber.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030221)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Revision get_Revision([In, MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In] enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);
        [DispId(0x68030220)]
        RoseItems RoseItems { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030220), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Same pattern as get_Revision, keyed by default with eRelatedValueLookup_Key, and hidden
        /// from browsers by FHidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc((short) 0x40), DispId(0x6803021E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RoseItem get_RoseItem([In, MarshalAs(UnmanagedType.Struct)] object vRoseItemLookupValue, [In] enumRelatedValueLookups eRelatedValueLookupType = enumRelatedValueLookups.eRelatedValueLookup_Key);
        /// <summary>
        /// Name_ is write-only and has its own DispId, separate from the readable and writable Name
        /// above.
        /// </summary>
        [DispId(0x68030218)]
        string Name_ { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030218)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This placeholder reserves vtable slots that have no managed member. Removing or moving
        /// it would shift every later member onto the wrong native slot.
        /// </summary>
        [SpecialName]
        void _VtblGap53_3();
        [DispId(0x68030278)]
        bool ItemLabel { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030278)][param: In] set; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030278)] get; }
        [DispId(0x68030274)]
        enumContextStates StateCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030274)] get; }
        [DispId(0x68030273)]
        string FullOfflinePath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030273)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// With no argument the eWeight parameter is eReqWeight_Medium. The weight is passed
        /// through unchanged, and its effect is decided by the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030271)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirements get_Requirements([In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Medium);
        /// <summary>
        /// Both trailing parameters have defaults, so get_Requirement(k) is sent as (k,
        /// eReqLookup_Key, eReqWeight_Medium). The lookup value travels as a VARIANT whose meaning
        /// depends on the lookup enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803026F)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirement get_Requirement([In, MarshalAs(UnmanagedType.Struct)] object vRequirementLookupValue, [In] enumRequirementLookups eRequirementLookupType = enumRequirementLookups.eReqLookup_Key, [In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Medium);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003008B)]
        void Refresh();
        [DispId(0x6803024C)]
        enumElementTypes ElementType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803024C)] get; }
        [DispId(0x6803024B)]
        _iPackage Package { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803024B)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030249)]
        int PackageKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030249)] get; }
        /// <summary>
        /// This is a second slot reservation between PackageKey and Delete. It must stay in place
        /// for the same reason as the first.
        /// </summary>
        [SpecialName]
        void _VtblGap66_3();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300B8)]
        void Delete();
        /// <summary>
        /// Only sPath is required; the two [Optional] BSTR parameters may be left out by C#
        /// callers. The bool result reports the outcome as returned by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300CA), TypeLibFunc((short) 0x40)]
        bool SetOfflineInfo([In, MarshalAs(UnmanagedType.BStr)] string sPath, [Optional, MarshalAs(UnmanagedType.BStr), In] string sVersionReason, [Optional, MarshalAs(UnmanagedType.BStr), In] string sVersionDateTime);
        /// <summary>
        /// The arguments line up with the FileDateTime, FileFlags and FileVersion getters, plus a
        /// size. lFileSize is a 32-bit int, so sizes above 2,147,483,647 bytes cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x600300CB)]
        bool SetFileInfo([In, MarshalAs(UnmanagedType.BStr)] string sFileDateTime, [In] int lFileSize, [In, MarshalAs(UnmanagedType.BStr)] string sFileFlags, [In] int lFileVersion);
    }
}
