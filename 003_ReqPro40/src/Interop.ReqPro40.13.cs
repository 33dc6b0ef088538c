/*
 * Declares the managed side of a COM type library: a set of integer-coded enumerations, plus one
 * creatable COM class whose members all run inside the COM object. Each enum value crosses the COM
 * boundary as its raw integer, so no member may be renumbered. Some enums are bit sets whose
 * composite members are ORs of single bits, while others are lookup selectors whose numbering has
 * gaps. iPackageClass has no managed bodies; calls go through the interfaces it implements, with
 * strings marshaled as BSTR and object values as VARIANT or IDispatch.
 */
namespace ReqPro40 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Every member after Empty is a distinct power of two, so values can be combined, e.g.
    /// ReqTag|ReqDocKey = 2|8 = 10, and tested with (v &amp; eObjInfo_ReqDocKey) != 0. The enum has
    /// no FlagsAttribute, so ToString on a combination such as 10 prints the number, not the names.
    /// </summary>
    [GuidAttribute("48FC0C11-3B4E-430A-A009-42941BEC2105")]
    public enum enumObjectInfoTypes {
        
        /// <summary>
        /// Zero has no bits set, so any bitwise test against it finds nothing.
        /// </summary>
        eObjInfo_Empty = 0,
        
        eObjInfo_ReqTypeKey = 1,
        
        eObjInfo_ReqTag = 2,
        
        eObjInfo_ReqBookmark = 4,
        
        eObjInfo_ReqDocKey = 8,
        
        eObjInfo_ReqDocPos = 16,
        
        eObjInfo_ReqLongTag = 32,
        
        eObjInfo_ReqVersionNumber = 64,
        
        eObjInfo_ReqVersionDateTime = 128,
    }
    
    /// <summary>
    /// These are plain codes: 1 and 2 share no bit and have no combined member.
    /// </summary>
    [GuidAttribute("73A7A36B-28AA-44D8-9B8C-C300533C72AC")]
    public enum enumObjectVisibility {
        
        eObjVisible_Empty = 0,
        
        eObjVisible_Private = 1,
        
        eObjVisible_Public = 2,
    }
    
    /// <summary>
    /// The value 3 is also 1|2, so a bitwise test on the last member would match both RQSFile and
    /// Object; compare it as a whole value.
    /// </summary>
    [GuidAttribute("BAAAD254-614C-4860-8186-E552B9768FD1")]
    public enum enumOpenProjectOptions {
        
        eOpenProjOpt_Empty = 0,
        
        eOpenProjOpt_RQSFile = 1,
        
        eOpenProjOpt_Object = 2,
        
        _eOpenProjOpt_ConnectString = 3,
    }
    
    /// <summary>
    /// The numbering skips 2, 4, 7 and 8, so only the listed integers name a member. A cast such as
    /// (enumPackageLookups)2 compiles but matches no name.
    /// </summary>
    [GuidAttribute("3C9A73BB-8DA7-485D-945A-063EC788FF91")]
    public enum enumPackageLookups {
        
        ePackageLookup_Empty = 0,
        
        ePackageLookup_Key = 1,
        
        ePackageLookup_Index = 3,
        
        ePackageLookup_Object = 5,
        
        ePackageLookup_Current = 6,
        
        ePackageLookup_GUID = 9,
        
        ePackageLookup_Name = 10,
    }
    
    [GuidAttribute("2C6BC3F8-6CEE-4065-B99C-1DB9F35F6272")]
    public enum enumPackageTypes {
        
        ePackageType_Empty = 0,
        
        ePackageType_RootPackage = 1,
    }
    
    /// <summary>
    /// The positive members are single bits 1, 2, 4 and 8, so 1|2 = 3 asks for packages and
    /// documents together. The -1 member has every bit set in two's complement, so (v &amp; -1)
    /// keeps every bit of v.
    /// </summary>
    [GuidAttribute("67658484-FB76-447A-9684-5491C2875B78")]
    public enum enumPackageWeights {
        
        ePackageWeight_Empty = 0,
        
        ePackageWeight_Package = 1,
        
        ePackageWeight_Document = 2,
        
        ePackageWeight_View = 4,
        
        ePackageWeight_Requirement = 8,
        
        /// <summary>
        /// Keeps the weight already loaded; the value is the (enumPackageWeights)(-1) default the
        /// other Refresh declarations give.
        /// </summary>
        ePackageWeight_Current = -1,
    }
    
    /// <summary>
    /// These are sequential codes 0 to 3, not bits.
    /// </summary>
    [GuidAttribute("A6C57AD0-040C-4514-8A42-6834BD7D3AA4")]
    public enum enumParamTypes {
        
        eParam_Empty = 0,
        
        eParam_ReqWeight = 1,
        
        eParam_Pages = 2,
        
        eParam_PageSize = 3,
    }
    
    /// <summary>
    /// These are sequential selector codes 1 to 7, with 0 meaning none; they are not combined.
    /// </summary>
    [GuidAttribute("C5DF2BBA-6474-4202-B095-B507195B4997")]
    public enum enumPermissionTypes {
        
        ePermType_Empty = 0,
        
        ePermType_DocType = 1,
        
        ePermType_ReqType = 2,
        
        ePermType_Attr = 3,
        
        ePermType_ListItem = 4,
        
        ePermType_ReqTraceability = 5,
        
        ePermType_ReqText = 6,
        
        ePermType_ReqName = 7,
    }
    
    /// <summary>
    /// Several names share one value: ReadWrite and ModStructure are both 3, and Create, Delete and
    /// All are all 7. Enum.ToString on 3 or 7 can return any of the sharing names, and a switch
    /// cannot hold case labels for two names with the same value.
    /// </summary>
    [GuidAttribute("8654936A-4B0C-44C7-A4E3-4A849005BB6E")]
    public enum enumPermissions {
        
        /// <summary>
        /// The ePermission_ names stop at 7, while the ePerm_ names below go up to 63, so
        /// ePermission_All (7) and ePerm_All (15) are not equal.
        /// </summary>
        ePermission_None = 0,
        
        ePermission_Read = 1,
        
        ePermission_ReadWrite = 3,
        
        ePermission_ModStructure = 3,
        
        ePermission_Create = 7,
        
        ePermission_Delete = 7,
        
        ePermission_ModSecurity = 5,
        
        ePermission_All = 7,
        
        /// <summary>
        /// The ePerm_ values build up bit by bit: Read is 1, Update adds 2 (3), Create adds 4 (7),
        /// and Delete adds 8 (15).
        /// </summary>
        ePerm_None = 0,
        
        ePerm_Read = 1,
        
        ePerm_Update = 3,
        
        ePerm_ModStructure = 3,
        
        ePerm_Create = 7,
        
        ePerm_Delete = 15,
        
        /// <summary>
        /// ModSecurity is 5, which is Read plus the 4 bit that Create also uses. A test for bit 4
        /// alone therefore cannot tell ModSecurity from Create.
        /// </summary>
        ePerm_ModSecurity = 5,
        
        /// <summary>
        /// All is 15, the same value as Delete. It leaves out bits 16 and 32, so it does not
        /// include the suspect members that follow.
        /// </summary>
        ePerm_All = 15,
        
        /// <summary>
        /// The 16 bit is added to existing levels: MarkSuspect 19 = 16|3, CreateMarkSuspect 23 =
        /// 16|7, and CreateDeleteMarkSuspect 31 = 16|15.
        /// </summary>
        ePerm_MarkSuspect = 19,
        
        ePerm_CreateMarkSuspect = 23,
        
        ePerm_CreateDeleteMarkSuspect = 31,
        
        /// <summary>
        /// The 32 bit is added as well: ClearSuspect 51 = 32|16|3, CreateTraceMarkClearSuspect 55 =
        /// 32|16|7, and AllTrace 63 sets all six bits 1 through 32.
        /// </summary>
        ePerm_ClearSuspect = 51,
        
        ePerm_CreateTraceMarkClearSuspect = 55,
        
        ePerm_AllTrace = 63,
    }
    
    /// <summary>
    /// This enum has no zero member, so default(enumPermissionsLookups) is 0 and names no member.
    /// </summary>
    [GuidAttribute("8D1F943C-B121-48C3-B21F-B30757A5B609")]
    public enum enumPermissionsLookups {
        
        ePermissionsLookups_Key = 1,
        
        ePermissionsLookups_Name = 2,
        
        ePermissionsLookups_Index = 3,
    }
    
    /// <summary>
    /// Normal is 0 and the other members are single bits, so ReadOnly|FallbackToReadOnly = 1|4 = 5
    /// combines them.
    /// </summary>
    [GuidAttribute("4214B5F3-F939-49FF-9450-A44F55593E7D")]
    public enum enumProjectFlags {
        
        eProjFlag_Normal = 0,
        
        eProjFlag_ReadOnly = 1,
        
        eProjFlag_Exclusive = 2,
        
        eProjFlag_FallbackToReadOnly = 4,
    }
    
    /// <summary>
    /// These are sequential selector codes 0 to 6.
    /// </summary>
    [GuidAttribute("6380AD07-12F3-411A-9DE8-98D8719D35F1")]
    public enum enumProjectLookups {
        
        eProjLookup_Empty = 0,
        
        eProjLookup_SequenceKey = 1,
        
        eProjLookup_Index = 2,
        
        eProjLookup_GUID = 3,
        
        eProjLookup_Prefix = 4,
        
        eProjLookup_Object = 5,
        
        eProjLookup_Name = 6,
    }
    
    /// <summary>
    /// These are sequential codes 0 to 3, not bits.
    /// </summary>
    [GuidAttribute("2DB30CE2-585E-461B-BC90-1DA0F90C0C8B")]
    public enum enumQueryBaseTypes {
        
        eBTNone = 0,
        
        eBTRequirements = 1,
        
        eBTDocuments = 2,
        
        eBTDiscussions = 3,
    }
    
    /// <summary>
    /// The error codes run without gaps from 0 to 47, and 0 (eQEENone) is the only member that
    /// means no error.
    /// </summary>
    [GuidAttribute("8DA0C91A-BE2F-4643-9060-E0060866461D")]
    public enum enumQueryEngineError {
        
        /// <summary>
        /// Because zero is eQEENone, an uninitialized field of this type already reads as no error.
        /// </summary>
        eQEENone = 0,
        
        eQEEInvalidBaseQueryType = 1,
        
        eQEEInvalidLookupType = 2,
        
        eQEEMissingBaseTypePrefix = 3,
        
        eQEEUnknownBasePrefix = 4,
        
        eQEEMissingExprPrefix = 5,
        
        eQEEMissingExprOperator = 6,
        
        eQEEMissingExprValue = 7,
        
        eQEEUnknownExprPrefix = 8,
        
        eQEEProjectNothing = 9,
        
        eQEEDocsUnsupported = 10,
        
        eQEEExpressionNothing = 11,
        
        eQEEUnknownOperandListItemPrefix = 12,
        
        eQEEInvalidAttrData = 13,
        
        eQEEBetweenMissingAnd = 14,
        
        eQEEInMissingItems = 15,
        
        eQEEInvalidListOperator = 16,
        
        eQEEUnknownTokenType = 17,
        
        eQEESystemAttrOp = 18,
        
        eQEEUnknownUserName = 19,
        
        eQEEUnknownUserKey = 20,
        
        eQEEUnknownLocationName = 21,
        
        eQEEUnknownLocationKey = 22,
        
        eQEEExprStartErr = 23,
        
        eQEEExprConnErr = 24,
        
        eQEEUnknownSortConstant = 25,
        
        eQEENoQuery = 26,
        
        eQEEInvalidDiscPriority = 27,
        
        eQEEInvalidDiscStatus = 28,
        
        eQEEReqKeyNotNumeric = 29,
        
        eQEEBaseTypeKeyNotNumeric = 30,
        
        eQEEReqTypeAttrKeyNotNumeric = 31,
        
        eQEEListItemKeyNotNumeric = 32,
        
        eQEEDataServicesNothing = 33,
        
        eQEEReqProNothing = 34,
        
        eQEECritNoRelCrit = 35,
        
        eQEECritRelCritMultiple = 36,
        
        eQEERelCritAllTooComplex = 37,
        
        eQEEProjReqQueryUnknownAttr = 38,
        
        eQEEExtProjUnknown = 39,
        
        eQEEExtProjClosed = 40,
        
        eQEEProjStruSpecNothing = 41,
        
        eQEEProjWideQueryExtraString = 42,
        
        eQEENoDBTraceTempTables = 43,
        
        eQEEValueTooLong = 44,
        
        eQEENoCreatePermissions = 45,
        
        eQEECouldNotOpenAltDB = 46,
        
        eQEEIllegalProjectReference = 47,
    }
    
    /// <summary>
    /// These are plain codes 0 to 2.
    /// </summary>
    [GuidAttribute("3A081AD8-037C-4E7A-9E7A-39CEDAE756A7")]
    public enum enumQueryFormats {
        
        eQLTNone = 0,
        
        eQLTByPrefix = 1,
        
        eQLTByKey = 2,
    }
    
    /// <summary>
    /// The value 4 is skipped, so (enumQueryLookups)4 names no member.
    /// </summary>
    [GuidAttribute("8EF63A1D-300E-4100-A598-75FB05669AD4")]
    public enum enumQueryLookups {
        
        eQueryLookup_Empty = 0,
        
        eQueryLookup_Key = 1,
        
        eQueryLookup_Index = 2,
        
        eQueryLookup_Name = 3,
        
        eQueryLookup_Object = 5,
        
        eQueryLookup_Current = 6,
        
        eQueryLookup_QueryString = 7,
    }
    
    /// <summary>
    /// These are sequential codes 0 to 4. Here 0 and 4 are separate members, Empty and Nothing.
    /// </summary>
    [GuidAttribute("ED7DD9EA-1E15-4A88-BBE7-CE703C2FEAAB")]
    public enum enumREIObjectLookups {
        
        eREIObjectLookup_Empty = 0,
        
        eREIObjectLookup_ProgID = 1,
        
        eREIObjectLookup_Object = 2,
        
        eREIObjectLookup_InterfaceID = 3,
        
        eREIObjectLookup_Nothing = 4,
    }
    
    /// <summary>
    /// These are sequential selector codes 0 to 6.
    /// </summary>
    [GuidAttribute("6CD03674-65C6-485D-8D57-F8C0092DE70D")]
    public enum enumRelatedProjectLookups {
        
        eRelProjLookup_Empty = 0,
        
        eRelProjLookup_ExtKey = 1,
        
        eRelProjLookup_Index = 2,
        
        eRelProjLookup_GUID = 3,
        
        eRelProjLookup_Prefix = 4,
        
        eRelProjLookup_Filename = 5,
        
        eRelProjLookup_Name = 6,
    }
    
    /// <summary>
    /// These are plain codes: ConnectAsSpecified is 3, which is numerically 1|2, but it is a
    /// separate choice and not a combination of the other two.
    /// </summary>
    [GuidAttribute("A9A00DBC-8F29-4AA9-BA9D-7FD1C90EC389")]
    public enum enumRelatedProjectOptions {
        
        eRelatedProjOption_Empty = 0,
        
        eRelatedProjOption_ConnectAll = 1,
        
        eRelatedProjOption_ConnectNone = 2,
        
        eRelatedProjOption_ConnectAsSpecified = 3,
    }
    
    /// <summary>
    /// The value 0 is Empty, and 1 and 2 choose key or index.
    /// </summary>
    [GuidAttribute("488FA986-F55A-4F60-BABE-14C9835DF9C5")]
    public enum enumRelatedValueLookups {
        
        eRelatedValueLookup_Empty = 0,
        
        eRelatedValueLookup_Key = 1,
        
        eRelatedValueLookup_Index = 2,
    }
    
    /// <summary>
    /// Each direction is its own bit, so Parent|Child = 3 and To|From = 12 can be sent as one
    /// value.
    /// </summary>
    [GuidAttribute("EF5248F9-359F-4C83-A603-8EEED62DB9E2")]
    public enum enumRelationshipDirections {
        
        eRelDirection_Empty = 0,
        
        eRelDirection_Parent = 1,
        
        eRelDirection_Child = 2,
        
        eRelDirection_To = 4,
        
        eRelDirection_From = 8,
    }
    
    /// <summary>
    /// The value 5 means Object and 6 means Current, the same codes that other lookup enums here
    /// use for those names.
    /// </summary>
    [GuidAttribute("3502CE33-5FB0-403A-9230-98581F1CD137")]
    public enum enumRelationshipLookups {
        
        eRelLookup_Empty = 0,
        
        eRelLookup_DerivedKey = 1,
        
        eRelLookup_Index = 2,
        
        eRelLookup_SourceKey = 3,
        
        eRelLookup_DestKey = 4,
        
        eRelLookup_Object = 5,
        
        eRelLookup_Current = 6,
        
        eRelLookup_DestRelKey = 7,
        
        eRelLookup_SourceRelKey = 8,
    }
    
    /// <summary>
    /// These are plain codes 0 to 2.
    /// </summary>
    [GuidAttribute("CD4F8C5B-3613-4EE5-A194-2B9B8B14E761")]
    public enum enumRelationshipTypes {
        
        eRelType_Empty = 0,
        
        eRelType_Traceability = 1,
        
        eRelType_Hierarchical = 2,
    }
    
    /// <summary>
    /// These are sequential codes 0 to 17, not bits.
    /// </summary>
    [GuidAttribute("3B37296A-EF72-4AEE-A230-1CC9A6D9B5B5")]
    public enum enumReqColors {
        
        eReqColors_Empty = 0,
        
        eReqColors_Auto = 1,
        
        eReqColors_Black = 2,
        
        eReqColors_Blue = 3,
        
        eReqColors_Cyan = 4,
        
        eReqColors_Green = 5,
        
        eReqColors_Magenta = 6,
        
        eReqColors_Red = 7,
        
        eReqColors_Yellow = 8,
        
        eReqColors_White = 9,
        
        eReqColors_DarkBlue = 10,
        
        eReqColors_DarkCyan = 11,
        
        eReqColors_DarkGreen = 12,
        
        eReqColors_DarkMagenta = 13,
        
        eReqColors_DarkRed = 14,
        
        eReqColors_DarkYellow = 15,
        
        eReqColors_DarkGray = 16,
        
        eReqColors_LightGray = 17,
    }
    
    /// <summary>
    /// The value 0 is Empty, and 1 and 2 choose key or index.
    /// </summary>
    [GuidAttribute("85116A57-948A-4393-81FB-80D7319CE14C")]
    public enum enumReqProCollectionLookup {
        
        eReqProCollectionLookup_Empty = 0,
        
        eReqProCollectionLookup_Key = 1,
        
        eReqProCollectionLookup_Index = 2,
    }
    
    /// <summary>
    /// These are plain codes 0 to 3.
    /// </summary>
    [GuidAttribute("196FCF8D-A73D-4AA3-8B85-175FD84841B8")]
    public enum enumReqProUserIDAttr {
        
        eAuthenticationMode_Empty = 0,
        
        eAuthenticationMode_Name = 1,
        
        eAuthenticationMode_EmailAddress = 2,
        
        eAuthenticationMode_FullName = 3,
    }
    
    /// <summary>
    /// These are plain codes 0 to 3.
    /// </summary>
    [GuidAttribute("EF0A8CD6-FE3F-47D0-99C4-13157A512697")]
    public enum enumReqStyles {
        
        eReqStyles_Empty = 0,
        
        eReqStyles_DoubleUnderline = 1,
        
        eReqStyles_Normal = 2,
        
        eReqStyles_SmallCapitals = 3,
    }
    
    /// <summary>
    /// These are sequential selector codes 0 to 5.
    /// </summary>
    [GuidAttribute("53736751-5EC0-49C0-A925-3AB806A10448")]
    public enum enumReqTypesLookups {
        
        eReqTypesLookups_Empty = 0,
        
        eReqTypesLookups_Key = 1,
        
        eReqTypesLookups_Name = 2,
        
        eReqTypesLookups_Index = 3,
        
        eReqTypesLookups_Prefix = 4,
        
        eReqTypesLookups_GUID = 5,
    }
    
    /// <summary>
    /// Empty and DeleteChildren are both 0, so passing Empty, or leaving the field at default, is
    /// the same as choosing DeleteChildren.
    /// </summary>
    [GuidAttribute("4650C282-E320-4A32-A914-DEE46E4AE5E6")]
    public enum enumRequirementDeleteFlags {
        
        eReqDelFlag_Empty = 0,
        
        eReqDelFlag_DeleteChildren = 0,
        
        eReqDelFlag_ReparentChildren = 1,
        
        eReqDelFlag_RootChildren = 2,
    }
    
    /// <summary>
    /// The members after Empty are single bits 1 and 2, so Refresh|RetainHierarchy = 3.
    /// </summary>
    [GuidAttribute("8174A34F-3CA5-4C17-89C3-BFBD107C3E91")]
    public enum enumRequirementFlags {
        
        eReqFlag_Empty = 0,
        
        eReqFlag_Refresh = 1,
        
        eReqFlag_RetainHierarchy = 2,
    }
    
    /// <summary>
    /// The values 4 and 7 are not skipped the same way here: 4 is unused, while 7 to 10 follow 6 in
    /// order.
    /// </summary>
    [GuidAttribute("4510555A-7EE5-4AFF-AB9F-1771680C3B38")]
    public enum enumRequirementLookups {
        
        eReqLookup_Empty = 0,
        
        eReqLookup_Key = 1,
        
        eReqLookup_Tag = 2,
        
        eReqLookup_Index = 3,
        
        eReqLookup_Object = 5,
        
        eReqLookup_Current = 6,
        
        eReqLookup_DocKeyBookmarkName = 7,
        
        eReqLookup_DocNameBookmarkName = 8,
        
        eReqLookup_GUID = 9,
        
        eReqLookup_Name = 10,
    }
    
    /// <summary>
    /// Each flag is its own power of two from 1 to 16, so several can be stored in one value.
    /// </summary>
    [GuidAttribute("C67D5716-DBFD-42F8-8954-C1A69922D1AE")]
    public enum enumRequirementTableFlags {
        
        eReqTableFlags_Empty = 0,
        
        eReqTableFlags_DocBasedReqTextChanged = 1,
        
        eReqTableFlags_TxtContainsNonTxtElements = 2,
        
        eReqTableFlags_AssociatedInXDE = 4,
        
        eReqTableFlags_DisplayNameInDoc = 8,
        
        eReqTableFlags_DocBasedReqsNameChanged = 16,
    }
    
    /// <summary>
    /// These are sequential selector codes 0 to 14, not bits.
    /// </summary>
    [GuidAttribute("5E410D0D-DC7B-4CF9-BEF3-5764951AEA9B")]
    public enum enumRequirementsLookups {
        
        eReqsLookup_Empty = 0,
        
        eReqsLookup_ReqTypeKey = 1,
        
        eReqsLookup_TagPrefix = 2,
        
        eReqsLookup_All = 3,
        
        eReqsLookup_QueryKeyString = 4,
        
        eReqsLookup_QueryObjectKey = 5,
        
        eReqsLookup_ReqTypeKeyRootLevel = 6,
        
        eReqsLookup_TagPrefixRootLevel = 7,
        
        eReqsLookup_AllRootLevel = 8,
        
        eReqsLookup_InDocViaDocName = 9,
        
        eReqsLookup_InDocViaDocKey = 10,
        
        eReqsLookup_CSVKeys = 11,
        
        eReqsLookup_ArrayKeys = 12,
        
        eReqsLookup_QueryPrefixString = 13,
        
        eReqsLookup_Name = 14,
    }
    
    /// <summary>
    /// Lite through Revs are single bits 1 to 32. The composites are ORs of them: Rels 24 =
    /// TraceRels|HierarchyRels, AttrsAndRels 28 = Attrs|Rels, and Heavy 30 = Medium|AttrsAndRels.
    /// Neither Lite nor Revs is part of Heavy.
    /// </summary>
    [GuidAttribute("DEADD2E6-9759-41A7-9E7C-157DE6860A9E")]
    public enum enumRequirementsWeights {
        
        eReqWeight_Empty = 0,
        
        eReqWeight_Lite = 1,
        
        eReqWeight_Medium = 2,
        
        eReqWeight_Attrs = 4,
        
        eReqWeight_TraceRels = 8,
        
        eReqWeight_HierarchyRels = 16,
        
        eReqWeight_Revs = 32,
        
        eReqWeight_Rels = 24,
        
        eReqWeight_AttrsAndRels = 28,
        
        eReqWeight_Heavy = 30,
        
        /// <summary>
        /// These two sit on bits 64 and 128, above Revs, so no named composite includes them.
        /// </summary>
        _eReqWeight_TraceRels_ModsOnly = 64,
        
        _eReqWeight_HierarchyRels_ModsOnly = 128,
    }
    
    /// <summary>
    /// The value 1 is unused, so the selectors are 2 to 5.
    /// </summary>
    [GuidAttribute("3F219BFF-1970-47B8-83CA-D9539A93B258")]
    public enum enumRequisiteDocTemplatesLookups {
        
        eRequisiteDocTemplatesLookups_Empty = 0,
        
        eRequisiteDocTemplatesLookups_Name = 2,
        
        eRequisiteDocTemplatesLookups_Index = 3,
        
        eRequisiteDocTemplatesLookups_Filename = 4,
        
        eRequisiteDocTemplatesLookups_Key = 5,
    }
    
    /// <summary>
    /// These are plain codes 0 to 2.
    /// </summary>
    [GuidAttribute("A0CC9959-BFFF-4787-B03E-434CAA9D05BF")]
    public enum enumRestricted {
        
        eNone = 0,
        
        eRead = 1,
        
        eParticipate = 2,
    }
    
    /// <summary>
    /// These are plain codes 0 to 3.
    /// </summary>
    [GuidAttribute("5A2A561A-B473-4C19-95FA-F3B5626EF8A0")]
    public enum enumReturnTypes {
        
        eRetType_Empty = 0,
        
        eRetType_Object = 1,
        
        eRetType_CSVKeys = 2,
        
        eRetType_ArrayKeys = 3,
    }
    
    /// <summary>
    /// Only the values 0, 1, 2 and 5 name members.
    /// </summary>
    [GuidAttribute("0A453C42-6521-4631-B652-D779F6ED7423")]
    public enum enumRevisionLookups {
        
        eRevLookup_Empty = 0,
        
        eRevLookup_RevNumber = 1,
        
        eRevLookup_Index = 2,
        
        eRevLookup_Object = 5,
    }
    
    /// <summary>
    /// The values 1 to 8 are sequential codes, not bits (3 equals 1|2). ReqName, ReqText and
    /// ReqNameOrReqText sit on the separate bits 64, 128 and 256, above that range.
    /// </summary>
    [GuidAttribute("BC04EE36-7890-4519-8795-C6B3A1624055")]
    public enum enumTagFormat {
        
        eTagFormat_Empty = 0,
        
        eTagFormat_FullTag = 1,
        
        eTagFormat_Tag = 2,
        
        eTagFormat_TagPrefix = 3,
        
        eTagFormat_TagNumber = 4,
        
        eTagFormat_TagLeafNumber = 5,
        
        eTagFormat_TagRootNumber = 6,
        
        eTagFormat_TagLevel = 7,
        
        eTagFormat_LongTagNumber = 8,
        
        eTagFormat_ReqName = 64,
        
        eTagFormat_ReqText = 128,
        
        eTagFormat_ReqNameOrReqText = 256,
    }
    
    /// <summary>
    /// These are sequential selector codes 0 to 5.
    /// </summary>
    [GuidAttribute("C7F05F24-F8D6-48A4-A211-0F75D4A737D3")]
    public enum enumUserLookups {
        
        eUserLookups_Empty = 0,
        
        eUserLookups_Key = 1,
        
        eUserLookups_Name = 2,
        
        eUserLookups_Index = 3,
        
        eUserLookups_EmailAddress = 4,
        
        eUserLookups_FullName = 5,
    }
    
    /// <summary>
    /// The value 4 is unused, and 7 selects GUID.
    /// </summary>
    [GuidAttribute("62A4C24B-EF03-4AE7-8847-25E2FB32CEC9")]
    public enum enumViewLookups {
        
        eViewLookup_Empty = 0,
        
        eViewLookup_Key = 1,
        
        eViewLookup_Index = 2,
        
        eViewLookup_Name = 3,
        
        eViewLookup_Object = 5,
        
        eViewLookup_Current = 6,
        
        eViewLookup_GUID = 7,
    }
    
    /// <summary>
    /// These are plain codes 0 to 3.
    /// </summary>
    [GuidAttribute("6DBF811B-A0F1-4097-BC05-8DBD9947441A")]
    public enum enumViewTypes {
        
        eViewType_Empty = 0,
        
        eViewType_ReqAttrMatrix = 1,
        
        eViewType_ReqTraceMatrix = 2,
        
        eViewType_ReqTraceTree = 3,
    }
    
    /// <summary>
    /// These are plain codes 0 to 2.
    /// </summary>
    [GuidAttribute("9B4A2482-2810-422D-BF5C-C5FF0FF1E6B3")]
    public enum enumViewVisibility {
        
        eViewVis_Empty = 0,
        
        eViewVis_ProjectWide = 1,
        
        eViewVis_Personal = 2,
    }
    
    /// <summary>
    /// The value 1 is unused, matching the selectors 2 to 5 of the other template lookup enum.
    /// </summary>
    [GuidAttribute("870307AB-C3B0-4308-B3EB-E468BF2161E6")]
    public enum enumWordDocTemplatesLookups {
        
        eWordDocTemplatesLookups_Empty = 0,
        
        eWordDocTemplatesLookups_Name = 2,
        
        eWordDocTemplatesLookups_Index = 3,
        
        eWordDocTemplatesLookups_Filename = 4,
        
        eWordDocTemplatesLookups_Key = 5,
    }
    
    /// <summary>
    /// ComImport with a GuidAttribute makes "new iPackageClass()" create the COM object registered
    /// under that class id. ClassInterfaceType.None means no class interface is generated, so the
    /// COM object is reached only through _iPackage and iPackage.
    /// </summary>
    [ComImport()]
    [GuidAttribute("76CB53A0-6604-4CCF-B916-05A279100EB4")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class iPackageClass : _iPackage, iPackage {
        
        /// <summary>
        /// Each extern InternalCall member has no managed body; the runtime forwards the call to
        /// the COM object. The DispIdAttribute value must match the type library entry, because
        /// late-bound IDispatch calls find the member by that number, not by its name.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809358)]
        public virtual extern void MoveFirst();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809359)]
        public virtual extern void MoveLast();
        
        /// <summary>
        /// Like MoveFirst, this takes and returns nothing, so whatever it changes is held inside
        /// the COM object and shows up only in later calls.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809360)]
        public virtual extern void MoveNext();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809361)]
        public virtual extern void MovePrevious();
        
        /// <summary>
        /// The result is marshaled as an interface pointer typed Package. If a C# caller omits the
        /// [Optional] arguments, the string becomes null and the enum becomes 0:
        /// CreatePackage("Specs") sends "Specs", a null BSTR and ePackageType_Empty.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Package CreatePackage([MarshalAs(UnmanagedType.BStr)] [In()] string sName, [MarshalAs(UnmanagedType.BStr)] [In()] [Optional()] string sDescription, [In()] [Optional()] enumPackageTypes enumPackType);
        
        /// <summary>
        /// SpecialName with a get_ prefix marks this as the getter of a property that takes
        /// parameters, which C# cannot call as an indexer, so it is called as a method. Leaving out
        /// the second argument sends true.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1745027078)]
        public virtual extern int get_CountWithChildren([In()] enumElementTypes eType, [In()] bool bIncludeChildren = true);
        
        /// <summary>
        /// This is another parameterized property getter, called directly as
        /// get_ViewCount(eViewType).
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispIdAttribute(1745027077)]
        public virtual extern int get_ViewCount([In()] enumCountViewTypes eViewType);
        
        /// <summary>
        /// vValue is marshaled as a VARIANT, so its managed type decides the VARIANT type sent: a
        /// string becomes VT_BSTR and an int becomes VT_I4.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809363)]
        public virtual extern void AddElement([MarshalAs(UnmanagedType.Struct)] [In()] object vValue, [In()] enumPackageLookups eElementLookup, [In()] enumElementTypes eType);
        
        /// <summary>
        /// This takes no arguments, so it acts on this package object itself.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809364)]
        public virtual extern void DeletePackage();
        
        /// <summary>
        /// The IDispatch result arrives typed as object, so callers must cast it to an interface or
        /// use dynamic to reach its members.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809365)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetCurrentElement();
        
        /// <summary>
        /// The BSTR result is marshaled back as a managed string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809366)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetHierarchyPathName();
        
        /// <summary>
        /// The VARIANT result is unwrapped into the matching managed type; for example, a SAFEARRAY
        /// comes back as a managed array, so callers must check the runtime type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809367)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetHierarchyKeys();
        
        /// <summary>
        /// TypeLibFuncAttribute 64 is the TypeLibFuncFlags.FHidden bit, which hides the member in
        /// type-library browsers; it is still callable.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(64)))]
        [DispIdAttribute(1610809368)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object KeyList([In()] enumElementTypes eType);
        
        /// <summary>
        /// Calling Refresh() with no arguments sends -1, which is ePackageWeight_Current, and
        /// false. A positive weight such as ePackageWeight_Package|ePackageWeight_Document = 3 asks
        /// for those two parts.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809369)]
        public virtual extern void Refresh([In()] enumPackageWeights eWeight = ((enumPackageWeights)(-1)), [In()] bool bRefreshAll = false);
        
        /// <summary>
        /// This returns nothing, so any elements it loads stay inside the COM object and are
        /// reached through other members such as KeyList or GetCurrentElement.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1610809370)]
        public virtual extern void LoadElements([In()] enumElementTypes eType);
    }
}
