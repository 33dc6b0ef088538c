/*
 * Declares the COM interfaces that let .NET code call into the ReqPro40 type library for catalog
 * items, custom types, discussions and their links, document types and documents. The runtime
 * binds each member to a native slot by its declared position and dispatch ID, so every call is
 * forwarded with strings marshalled as BSTRs and lookup values as VARIANTs. Properties appear as
 * paired get_ and set_ methods that share one dispatch ID. The collection interfaces wrap the
 * native enumerator for foreach, and several lookups take a value plus an enum that says how to
 * read it.
 */
namespace ReqPro40 {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// Member order must match the native vtable. The Version getter sits before its setter, unlike
    /// the other properties here, and has to stay there, because moving any member would send calls
    /// to the wrong slot.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("DEB04C0F-724F-454D-83C4-436AC2D58682")]
    [DefaultMember("ClassName")]
    public interface _CatalogItem {
        
        /// <summary>
        /// Setters take the string by reference with both In and Out, which matches a by-reference
        /// BSTR on the native side. Callers must therefore pass a variable, not a literal.
        /// </summary>
        [DispId(1745027084)]
        void set_Filename([MarshalAs(UnmanagedType.BStr)] [Out] [In] ref string p0);
        
        [DispId(1745027084)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Filename();
        
        [DispId(1745027082)]
        void set_FileDirectory([MarshalAs(UnmanagedType.BStr)] [Out] [In] ref string p0);
        
        [DispId(1745027082)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileDirectory();
        
        [DispId(1745027078)]
        void set_Name([MarshalAs(UnmanagedType.BStr)] [Out] [In] ref string p0);
        
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name();
        
        [DispId(1745027077)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Version();
        [DispId(1745027077)]
        void set_Version([MarshalAs(UnmanagedType.BStr)] [Out] [In] ref string p0);
        
        [DispId(1610809381)]
        void Save();
        
        [DispId(1610809409)]
        void Update();
    }
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("C44D3E86-B70C-4E36-9081-D62FD6614814")]
    public interface _CustomType {
        
        [DispId(1610809365)]
        void DropObjects();
        
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCustomObj();
    }
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("19DDD049-A78D-4196-AF0F-D8BAFE853785")]
    public interface _CustomTypes : IEnumerable {
        
        [DispId(1610809353)]
        void Refresh();
        
        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enumerator ID. The custom marshaler turns the
        /// native enumerator into a .NET IEnumerator so foreach works. The new modifier hides the
        /// inherited IEnumerable member so that this native slot is the one called.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("A9C285CA-78BA-4804-ACB0-14EFA5DDA3FE")]
    public interface _Discussion {
        
        /// <summary>
        /// If sMessage is omitted, an empty string is sent. lEmailSendErrorNumber is passed in both
        /// directions, so the native side can write a number back into the caller's variable.
        /// </summary>
        [DispId(1610809414)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Response Reply([MarshalAs(UnmanagedType.BStr)] [In] string sSubject, [MarshalAs(UnmanagedType.BStr)] [In] [Optional()] [DefaultParameterValue("")] string sMessage, [Out] [In] [Optional()] ref int lEmailSendErrorNumber);
        
        /// <summary>
        /// The lookup value travels as a VARIANT, and eDiscussionLookups decides how it is read.
        /// With the default key lookup, passing 42 asks for the response whose key is 42.
        /// </summary>
        [DispId(1745027112)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Response get_Response([MarshalAs(UnmanagedType.Struct)] [In] object vValue, [In] enumDiscussionLookups eDiscussionLookups = enumDiscussionLookups.eDiscussionLookup_Key);
        
        [DispId(1610809422)]
        void Refresh([In] bool bRefreshResponses = false);
        
        [DispId(1610809427)]
        void Revert();
        
        [DispId(1610809428)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string RestrictedText([In] enumRestricted eValue);
        
        [DispId(1610809429)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string PriorityText([In] enumDiscussionPriority eValue);
        
        [DispId(1610809430)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string StatusText([In] enumDiscussionStatus eValue);
        
        [DispId(1610809431)]
        void Save();
        
        [DispId(1610809485)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getDateTimeAsString();
    }
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("53181D28-58F0-4701-AF59-4AB49C28403B")]
    public interface _DiscussionLinks : IEnumerable {
        
        [DispId(1610809370)]
        bool Add([In] int lKey);
        
        [DispId(1610809374)]
        bool Delete([In] int lKey);
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("8B30FE3B-C890-4363-9170-33FBC3954231")]
    public interface _Discussions : IEnumerable {
        
        [DispId(1610809362)]
        void Refresh([In] bool bRefreshResponses = false);
        
        /// <summary>
        /// If omitted, priority falls back to eMedium and restriction falls back to eParticipate.
        /// IDispatchConstant makes each omitted collection go out as a null dispatch pointer.
        /// </summary>
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Discussion Add([MarshalAs(UnmanagedType.BStr)] [In] string sSubject, [MarshalAs(UnmanagedType.BStr)] [In] [Optional()] [DefaultParameterValue("")] string sMessage, [In] [Optional()] [DefaultParameterValue(enumDiscussionPriority.eMedium)] enumDiscussionPriority ePriority, [In] [Optional()] [DefaultParameterValue(enumRestricted.eParticipate)] enumRestricted eRestricted, [MarshalAs(UnmanagedType.Interface)] [In] [Optional()] [IDispatchConstant] ReqProCollection oDiscussionUsers, [MarshalAs(UnmanagedType.Interface)] [In] [Optional()] [IDispatchConstant] ReqProCollection oDiscussionGroups, [MarshalAs(UnmanagedType.Interface)] [In] [Optional()] [IDispatchConstant] ReqProCollection oDiscussionRequirements);
        
        /// <summary>
        /// As with get_Response, vValue is read according to eDiscussionLookup, which defaults to
        /// the key.
        /// </summary>
        [DispId(1610809369)]
        void Delete([MarshalAs(UnmanagedType.Struct)] [In] object vValue, [In] enumDiscussionLookups eDiscussionLookup = enumDiscussionLookups.eDiscussionLookup_Key);
        
        [DispId(1610809370)]
        void Revert();
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("4CA7F218-6175-45C4-A096-A6D67ADFA394")]
    [DefaultMember("ClassName")]
    public interface _DocType {
        
        [DispId(1610809379)]
        void Revert();
    }

    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("6D3CB73E-68BC-4A5D-8F3B-B2CB08FCDB1B")]
    public interface _Document {
        
        [DispId(1610809414)]
        void Save();
        
        [DispId(1610809416)]
        void Revert([In] bool bRevertAll = false);

        [DispId(1745027105)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Revision get_Revision([MarshalAs(UnmanagedType.Struct)] [In] object vRevLookupValue, [In] enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);

        [TypeLibFunc(((short)(64)))]
        [DispId(1745027102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RoseItem get_RoseItem([MarshalAs(UnmanagedType.Struct)] [In] object vRoseItemLookupValue, [In] enumRelatedValueLookups eRelatedValueLookupType = enumRelatedValueLookups.eRelatedValueLookup_Key);

        /// <summary>
        /// Placeholder that fills native vtable slots which have no declared member here. It keeps
        /// get_Requirements and every later member aligned with its real position, so removing,
        /// renaming or moving it shifts every following call to the wrong slot.
        /// </summary>
        void _VtblGap53_3();

        [DispId(1745027185)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirements get_Requirements([In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Medium);

        /// <summary>
        /// Both the lookup type and the weight are optional. A call that passes only a value looks
        /// the requirement up by key at medium weight.
        /// </summary>
        [DispId(1745027183)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Requirement get_Requirement([MarshalAs(UnmanagedType.Struct)] [In] object vRequirementLookupValue, [In] enumRequirementLookups eRequirementLookupType = enumRequirementLookups.eReqLookup_Key, [In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Medium);

        [DispId(1610809483)]
        void Refresh();

        /// <summary>
        /// A second vtable placeholder, needed for the same reason, that keeps Delete and the two
        /// Set methods on their native slots.
        /// </summary>
        void _VtblGap66_3();
        
        [DispId(1610809528)]
        void Delete();
        
        [DispId(1610809546)]
        [TypeLibFunc(((short)(64)))]
        bool SetOfflineInfo([MarshalAs(UnmanagedType.BStr)] [In] string sPath, [MarshalAs(UnmanagedType.BStr)] [In] [Optional()] string sVersionReason, [MarshalAs(UnmanagedType.BStr)] [In] [Optional()] string sVersionDateTime);

        [DispId(1610809547)]
        [TypeLibFunc(((short)(64)))]
        bool SetFileInfo([MarshalAs(UnmanagedType.BStr)] [In] string sFileDateTime, [In] int lFileSize, [MarshalAs(UnmanagedType.BStr)] [In] string sFileFlags, [In] int lFileVersion);
    }
}
