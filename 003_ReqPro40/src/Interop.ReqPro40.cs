/*
 * Declares the managed form of a COM automation interface through which .NET code drives a server
 * object: it logs on and opens, creates, locks, unlocks and closes projects, reads version, error,
 * catalog and server details, and publishes events. No logic or state lives here; each member call
 * crosses into the COM object through a runtime callable wrapper, and every result comes from the
 * server. Many members take a VARIANT lookup value paired with an enum, and the pair travels
 * together to the server. Because calls are bound by slot position as well as by DispId, the order
 * of members below is part of the contract.
 */
namespace ReqPro40 {
    
    
    /// <summary>
    /// ComImport means no managed class implements this interface; a COM object is cast to it by
    /// QueryInterface using the Guid below. With no InterfaceTypeAttribute the interface is treated
    /// as dual, so early-bound calls go through vtable slots in declaration order. Inserting,
    /// removing or reordering any member shifts every later slot and sends calls to the wrong
    /// server method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("9762672F-001E-4866-8280-78FA996395F9")]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface Application___v1 {
        
        /// <summary>
        /// Read-only property. The DispId is repeated on the getter because IDispatch callers, such
        /// as C# dynamic, find members by DispId, while early-bound calls use the vtable slot
        /// instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
        bool IsServerOpen {
            [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
            get;
        }
        
        /// <summary>
        /// Both strings are In/Out BSTRs passed by ref, so callers must pass variables, and the
        /// server may write new text into either one. The result is a VARIANT unboxed to object, so
        /// its runtime type follows the VARIANT tag the server sets: for example, a VT_I4 arrives
        /// as int and a VT_BSTR as string. Cast only after checking it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CompareVersionNumber(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sNumber1, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sNumber2);
        
        /// <summary>
        /// Returns a bare IDispatch typed as object with no managed interface, so its members can
        /// be reached only late-bound, through dynamic or reflection. FHidden hides it from type
        /// browsers but not from callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        object WordUtility {
            [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// All three VARIANT arguments are Optional, so C# callers may pass none, some or all of
        /// them. Whatever is passed is converted to a VARIANT by the marshaller without any type
        /// check here, and the server alone decides what the combination means.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Command(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOne, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vTwo, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vThree);
        
        /// <summary>
        /// Every parameter is required. The two bools are marshalled as VARIANT_BOOL, the default
        /// for bool on COM interface methods, so true crosses as -1 and false as 0. The returned
        /// interface pointer is wrapped in a runtime callable wrapper typed as Project.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project RsLogin(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCallerID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDataStorePath, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sProjectName, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPWD, 
                    [System.Runtime.InteropServices.InAttribute()]
                    bool bAutoCreate, 
                    [System.Runtime.InteropServices.InAttribute()]
                    bool bNoGui, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExtraData);
        
        /// <summary>
        /// Only vOpenProjOptionValue is required. When omitted, eOpenProjOptionType becomes
        /// eOpenProjOpt_RQSFile through DefaultParameterValue, sUID and sPWD become null, eFlags
        /// becomes the zero value of enumProjectFlags, and eRelatedProjOptionType becomes
        /// eRelatedProjOption_ConnectAsSpecified. The VARIANT and its option type are sent as a
        /// pair, so changing one without the other hands the server a mismatched pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project OpenProject(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)]
                    enumOpenProjectOptions eOpenProjOptionType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPWD, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectFlags eFlags, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumRelatedProjectOptions eRelatedProjOptionType = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectAsSpecified);
        
        /// <summary>
        /// Takes the same value-and-option pair as OpenProject's first two parameters, with the
        /// same eOpenProjOpt_RQSFile default, but takes no credentials or flags and returns a
        /// Properties interface instead of a Project.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Properties OpenProjectProperties(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumOpenProjectOptions eOpenProjOptionType = ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile);
        
        /// <summary>
        /// A value passed alone is sent with eProjLookup_SequenceKey, the same default the Project
        /// indexer uses. Pass the lookup type explicitly whenever the value is some other kind of
        /// key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        void CloseProject(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey);
        
        /// <summary>
        /// Read-only access to the server's Errors interface. Each access is a call into the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        Errors Errors {
            [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the COM default member, so an IDispatch client that asks the object for its
        /// value without naming a member receives ClassName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string ClassName {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// ClassVersion, ClassDescription and ClassID below are read-only and hidden from type
        /// browsers with FHidden, but they stay callable like any other member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        string ClassVersion {
            [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        string ClassDescription {
            [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
        int ClassID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// Hidden read-only property that returns the server's GUI interface wrapped for managed
        /// use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        GUI GUI {
            [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only property that returns a ServerInformation interface wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        ServerInformation ServerInformation {
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only property that returns a Projects interface wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        Projects Projects {
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// IndexerName publishes this indexer to COM and to other .NET languages as a property
        /// named Project, matching its DispId. In C# it is called as app[value] or app[value,
        /// type]. When the type is omitted it is eProjLookup_SequenceKey, as in CloseProject.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Project")]
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        Project this[[System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()]
        enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey] {
            [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The lookup type is Optional but has no default value, so omitting it in C# sends the
        /// zero value of enumProjectLookups rather than a named default. The same holds for
        /// UnlockProject, get_IsValidLock, get_IsProjectLocked and get_ProjectLockCount. The result
        /// comes back as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LockProject(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Takes a BSTR sGUID followed by the same lookup pair as LockProject, with the same rule
        /// that an omitted lookup type is sent as zero.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        void UnlockProject(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// A parameterized property. C# cannot declare a named property with arguments, so the
        /// getter appears as a get_ method carrying the property's DispId. Its arguments match
        /// UnlockProject's: a BSTR sGUID, then the lookup pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        bool get_IsValidLock(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Another parameterized getter in method form. It takes only the lookup pair, and an
        /// omitted lookup type is sent as zero.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        bool get_IsProjectLocked(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Plain read-only bool, marshalled as VARIANT_BOOL, and takes no project lookup.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        bool AreProjectsLocked {
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            get;
        }
        
        /// <summary>
        /// A parameterized getter that returns a 32-bit count for the project chosen by the lookup
        /// pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        int get_ProjectLockCount(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Read-only property that returns a Catalog interface wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        Catalog PersonalCatalog {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parameterized getter: when the lookup type is omitted it is eCatLookup_Name, so a value
        /// passed alone is sent with that type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CatalogItem get_PersonalCatalogItem(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCatLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumCatalogLookups eCatLookupType = ReqPro40.enumCatalogLookups.eCatLookup_Name);
        
        /// <summary>
        /// Read-only property that returns a CustomTypes interface wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        CustomTypes CustomTypes {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parameterized getter whose lookup type defaults to eCustomTypeLookup_ProgID when
        /// omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CustomType get_CustomType(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCustomTypeLookupValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumCustomTypeLookups eCustomLookupType = ReqPro40.enumCustomTypeLookups.eCustomTypeLookup_ProgID);
        
        /// <summary>
        /// A read-write hidden property. The getter and setter share one DispId, and the setter's
        /// value is marshalled In only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        enumApplicationFlags Flags {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// UID appears as separate get_UID and set_UID methods sharing one DispId, because the
        /// setter takes its value by ref, which a C# property setter cannot do.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_UID();
        
        /// <summary>
        /// The value is an In/Out BSTR passed by ref, so callers must pass a variable, and after
        /// the call that variable holds whatever the server left in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        void set_UID([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.OutAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Write-only: there is no get_PWD on this interface, so a value given here cannot be read
        /// back through it. The same by-ref rule as set_UID applies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        void set_PWD([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.OutAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Read-only version text, returned as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        string Version {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// VersionMajor, VersionMinor and VersionRev are separate 32-bit reads beside the Version
        /// string. Each one is its own call into the COM object, so code that needs all three makes
        /// three round trips.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        int VersionMajor {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        int VersionMinor {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        int VersionRev {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            get;
        }
        
        /// <summary>
        /// Returns an Application interface wrapper through a read-only property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        Application Application {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// All six arguments are required and are sent in one call. vEventData is an untyped
        /// VARIANT, and eEventDataType is passed beside it as a separate enum, while sGUID travels
        /// as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        void PublishAction(
                    [System.Runtime.InteropServices.InAttribute()]
                    enumEventTypes eEventType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumInterfaceIdentifiers eObjectType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vEventData, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumEventDataTypes eEventDataType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumEventSubTypes eEventSubType);
        
        /// <summary>
        /// Hidden getter returning a raw IDispatch typed as object, which can only be used
        /// late-bound. It shares its DispId with set_ReqProGUIApplication below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_ReqProGUIApplication();
        
        /// <summary>
        /// The setter takes the IDispatch by ref with In/Out, so callers pass a variable, and the
        /// server may replace the reference it holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void set_ReqProGUIApplication([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.OutAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object p0);
        
        /// <summary>
        /// A read-write bool, marshalled as VARIANT_BOOL in both directions. The getter and setter
        /// share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool EventRaiseEnabled {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Because no member here uses PreserveSig, a
        /// failing HRESULT from this or any other call is thrown as an exception instead of being
        /// returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        void CloseServer();
        
        /// <summary>
        /// All five BSTR arguments are required. There is no result; failures surface only as
        /// exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        void ExtendedHelp(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sProduct, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubTool, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sItem, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sOperation, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sQuery);
        
        /// <summary>
        /// Hidden read-only BSTR property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string Credits {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Hidden method with no arguments or result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void CreditsSpoken();
        
        /// <summary>
        /// sRQSPath is an In/Out BSTR passed by ref, so the caller's variable may hold different
        /// text after the call. The result is a Properties interface wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Properties GetCurrentProjectUsers(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sRQSPath);
        
        /// <summary>
        /// Only vOpenProjOptionValue is required. When omitted, the option type is
        /// eOpenProjOpt_RQSFile, eFlags is the zero value of enumProjectFlags, and lHwnd, lTop and
        /// lLeft are each 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project DisplayLogon(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)]
                    enumOpenProjectOptions eOpenProjOptionType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectFlags eFlags, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    int lHwnd, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    int lTop, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    int lLeft);
        
        /// <summary>
        /// Same as DisplayLogon plus a trailing eRelatedProjOption. Its default is
        /// eRelatedProjOption_ConnectNone, not the eRelatedProjOption_ConnectAsSpecified that
        /// OpenProject uses. For example, DisplayLogon2(path) sends eOpenProjOpt_RQSFile, zero
        /// flags, 0, 0, 0 and eRelatedProjOption_ConnectNone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809483)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project DisplayLogon2(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)]
                    enumOpenProjectOptions eOpenProjOptionType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    enumProjectFlags eFlags, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    int lHwnd, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    int lTop, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    int lLeft, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumRelatedProjectOptions eRelatedProjOption = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectNone);
        
        /// <summary>
        /// Both strings are required, and bAllowNodeLocked crosses as VARIANT_BOOL. The bool result
        /// comes back from the server the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809498)]
        bool ConfigureLicenseCheckout(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sHostname, 
                    [System.Runtime.InteropServices.InAttribute()]
                    bool bAllowNodeLocked);
        
        /// <summary>
        /// Takes no arguments. Its bool result is returned by the server, and a failing HRESULT is
        /// thrown as an exception rather than returned as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809499)]
        bool PingLicenseServer();
        
        /// <summary>
        /// The first five arguments are required. The five database strings are Optional and become
        /// null when omitted, and bCreateDirectory defaults to true. For example, CreateProject(p,
        /// n, d, t, type) sends null for sDatabaseUID through sAlias and true for bCreateDirectory.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809500)]
        void CreateProject(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDescription, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTemplateName, 
                    [System.Runtime.InteropServices.InAttribute()]
                    enumDatabaseTypes eDatabaseType, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDatabaseUID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDatabasePwd, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSchema, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDSN, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAlias, 
                    [System.Runtime.InteropServices.InAttribute()]
                    bool bCreateDirectory = true);
    }
}
