/*
 * Declares a managed view of a COM application object, so .NET code can call it through a
 * runtime-callable wrapper; no member has a managed body. Calls made through this interface reach
 * the object by the declaration order of its members, while late-bound callers use each DispId, so
 * both the order and the IDs must match what the object exposes. Many members take a VARIANT
 * lookup value paired with an enum argument and hand back Project, Properties, catalog or
 * custom-type interfaces. Strings cross as BSTRs, and a few setters and lookups take their
 * arguments by reference, so the caller's variables can change.
 */
namespace ReqPro40 {
    /// <summary>
    /// ComImport means the runtime never expects a managed implementation. Casting a COM object to
    /// this interface goes through QueryInterface with the GUID below, and a mismatch fails the
    /// cast with InvalidCastException. FHidden hides the interface from type browsers without
    /// blocking calls. ComConversionLoss records that some type library detail couldn't be
    /// expressed in these signatures.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A23C38B3-13C5-4509-95C9-77DD7B6C171C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface Application___v0 {
        /// <summary>
        /// Every bool here is marshalled as a COM VARIANT_BOOL and converted by the wrapper, so
        /// callers see an ordinary bool. Each property and its accessors carry the same DispId:
        /// late binding uses the ID, while calls through this interface use the member's position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
        bool IsServerOpen {
            [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Both version strings pass by reference as in/out BSTRs, so the callee may replace either
        /// one, and the caller's variables hold the new text afterwards. Pass copies if the
        /// originals must stay unchanged. The result is a VARIANT boxed into whichever managed type
        /// matches its variant type, so check its runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CompareVersionNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sNumber1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sNumber2);
        
        /// <summary>
        /// The getter returns IDispatch, so the managed side gets a plain object that is usable
        /// only through late binding, such as dynamic or reflection. FHidden keeps it out of type
        /// browsers, but it stays callable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        object WordUtility {
            [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// All three arguments are optional VARIANTs, so C# callers may omit any of them. The
        /// result is also a VARIANT, so its managed type depends entirely on what the object
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Command([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOne, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vTwo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vThree);
        
        /// <summary>
        /// None of the eight parameters is optional, so every call must supply each string and both
        /// flags. Strings are in-only BSTRs, so the caller's copies are never changed. The returned
        /// Project is wrapped in a runtime-callable wrapper that keeps the COM object referenced
        /// until it is released or collected; Marshal.ReleaseComObject releases it sooner.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        Project RsLogin([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCallerID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDataStorePath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sProjectName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPWD, [System.Runtime.InteropServices.InAttribute()] bool bAutoCreate, [System.Runtime.InteropServices.InAttribute()] bool bNoGui, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExtraData);
        
        /// <summary>
        /// Only vOpenProjOptionValue is required. The first enum defaults to eOpenProjOpt_RQSFile
        /// and the last to eRelatedProjOption_ConnectAsSpecified. sUID, sPWD and eFlags are
        /// [Optional] with no default, so an omitted string arrives as a null BSTR and an omitted
        /// eFlags as the enum's zero value. A call such as OpenProject(path) therefore compiles and
        /// sends both enum defaults.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project OpenProject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumOpenProjectOptions eOpenProjOptionType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPWD, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectFlags eFlags, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRelatedProjectOptions eRelatedProjOptionType = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectAsSpecified);
        
        /// <summary>
        /// Takes the same VARIANT-plus-enum pair as OpenProject, with the same eOpenProjOpt_RQSFile
        /// default, but returns a Properties interface instead of a Project.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Properties OpenProjectProperties([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumOpenProjectOptions eOpenProjOptionType = ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile);
        
        /// <summary>
        /// The lookup enum defaults to eProjLookup_SequenceKey, as on the indexer. A lookup value
        /// meant for another enum member must therefore pass that member explicitly, or it is sent
        /// as a sequence-key lookup.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CloseProject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey);
        
        /// <summary>
        /// Read-only and marshalled as an interface pointer. Each read is a separate call into the
        /// COM object, and the caller gets a wrapper for whatever object it returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        Errors Errors {
            [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the COM default member, so a late-bound read of the object itself, with no
        /// member named, returns this string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string ClassName {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// This member and the next two are hidden from type browsers but remain callable. Each
        /// read is its own call across the COM boundary; nothing is cached on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        string ClassVersion {
            [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        string ClassDescription {
            [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
        int ClassID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// The getter returns a typed interface rather than IDispatch, so calls on the result are
        /// early-bound through that interface's own slot order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        ReqPro40.GUI GUI {
            [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// Each read crosses into the COM object and yields a wrapper. When the value is used
        /// repeatedly, hold it in a local instead of rereading it in a loop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        ReqPro40.ServerInformation ServerInformation {
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The getter returns the whole collection as an interface. The indexer below reaches a
        /// single project directly from a lookup value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        ReqPro40.Projects Projects {
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IndexerName makes this indexer appear to COM and other .NET languages as a parameterised
        /// property named Project. In C# it is read as app[value] or app[value, lookupType], with
        /// the lookup type defaulting to eProjLookup_SequenceKey. There is only a getter, so
        /// assigning through it doesn't compile.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Project")]
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        ReqPro40.Project this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey] {
            [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The BSTR result arrives as a managed string. eProjLookuptype is [Optional] with no
        /// default, so omitting it sends the enum's zero value. That value matches
        /// eProjLookup_SequenceKey only if that member is zero, unlike CloseProject and the
        /// indexer, where the default is explicit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string LockProject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Takes a string plus the same lookup pair as LockProject, and the same [Optional] enum
        /// falls back to zero when omitted. The string is in-only, so the caller's copy never
        /// changes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockProject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of a parameterised COM property.
        /// C# can't declare such a property except as an indexer, so it appears as a plain method
        /// and is called as get_IsValidLock(...).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_IsValidLock([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Same shape as get_IsValidLock without the string argument. Here too, an omitted lookup
        /// enum is sent as its zero value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        bool get_IsProjectLocked([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Takes no lookup value, unlike the per-project lock queries around it, and is read like
        /// any plain property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        bool AreProjectsLocked {
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The COM 32-bit long arrives as int. It uses the same lookup pair, with the same zero
        /// fallback for an omitted enum, as the other lock queries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        int get_ProjectLockCount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Read-only. It returns the catalog object as a typed interface, while the method below
        /// reaches a single item in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        ReqPro40.Catalog PersonalCatalog {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A parameterised getter like get_IsValidLock, but here the enum has an explicit default
        /// of eCatLookup_Name. So get_PersonalCatalogItem(value) sends a name lookup unless another
        /// member is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        ReqPro40.CatalogItem get_PersonalCatalogItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCatLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumCatalogLookups eCatLookupType = ReqPro40.enumCatalogLookups.eCatLookup_Name);
        
        /// <summary>
        /// Read-only collection interface, paired with get_CustomType below, which reaches one
        /// entry by lookup value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        ReqPro40.CustomTypes CustomTypes {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The lookup enum defaults to eCustomTypeLookup_ProgID, so a single-argument call sends
        /// that lookup kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        ReqPro40.CustomType get_CustomType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCustomTypeLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumCustomTypeLookups eCustomLookupType = ReqPro40.enumCustomTypeLookups.eCustomTypeLookup_ProgID);
        
        /// <summary>
        /// The getter and setter share one DispId, which is how late binding pairs a property get
        /// and put. Both accessors are hidden from type browsers but callable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        ReqPro40.enumApplicationFlags Flags {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            // The value goes in by value. Each accessor occupies its own slot, so the setter must
            // stay after the getter for early-bound calls to land correctly.
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// UID appears as separate get_UID and set_UID methods sharing one DispId rather than as
        /// one C# property, because the setter takes its value by reference, which a property
        /// setter can't express.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        string get_UID();
        
        /// <summary>
        /// The value passes by reference as an in/out BSTR, so only a string variable can be
        /// supplied, not a literal, and that variable may hold different text on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_UID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// No get_PWD is declared, so this value can be written but not read back through this
        /// interface. Like set_UID, it takes a ref string, so the caller's variable may change on
        /// return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_PWD([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// Returned as text. VersionMajor, VersionMinor and VersionRev below are separate int
        /// reads, each its own call into the object, so reading all four takes four round trips.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        string Version {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The COM 32-bit long arrives as int. This applies equally to VersionMinor and VersionRev
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        int VersionMajor {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        int VersionMinor {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        int VersionRev {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The getter returns the ReqPro40.Application interface type rather than this one, so
        /// callers reach that type's members without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        ReqPro40.Application Application {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// All six parameters are required and in-only. The managed type of vEventData decides the
        /// variant type sent: a string goes as VT_BSTR and an int as VT_I4, for example.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PublishAction([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumEventTypes eEventType, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumInterfaceIdentifiers eObjectType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vEventData, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumEventDataTypes eEventDataType, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumEventSubTypes eEventSubType);
        
        /// <summary>
        /// Hidden getter of a get/set pair that shares one DispId. It returns IDispatch, so the
        /// result is usable only through late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        object get_ReqProGUIApplication();
        
        /// <summary>
        /// The argument passes by reference as IDispatch, so it must be a variable typed object,
        /// and it may refer to a different object on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void set_ReqProGUIApplication([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object p0);
        
        /// <summary>
        /// A read-write bool whose getter and setter share one DispId, as with Flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool EventRaiseEnabled {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. As with every member here, a failing HRESULT
        /// surfaces as a COMException carrying that code rather than as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CloseServer();
        
        /// <summary>
        /// Five required in-only BSTRs. A null argument marshals as a null BSTR while "" marshals
        /// as an allocated empty one, so the two need not be treated alike on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExtendedHelp([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sProduct, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubTool, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sOperation, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sQuery);
        
        /// <summary>
        /// Hidden read-only string. Each read is a fresh call into the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string Credits {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
        }
        
        /// <summary>
        /// Hidden method with no arguments and no result. It can report failure only by throwing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void CreditsSpoken();
        
        /// <summary>
        /// sRQSPath is in/out by reference, so the caller's path variable may hold different text
        /// after the call. The result is a Properties interface, the same type
        /// OpenProjectProperties returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ReqPro40.Properties GetCurrentProjectUsers([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sRQSPath);
        
        /// <summary>
        /// Only the VARIANT is required, and the option enum defaults to eOpenProjOpt_RQSFile.
        /// eFlags, lHwnd, lTop and lLeft are [Optional] with no default, so any of them omitted
        /// arrives as zero. lHwnd is a 32-bit int, so a pointer-sized window handle must be
        /// converted to fit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ReqPro40.Project DisplayLogon([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumOpenProjectOptions eOpenProjOptionType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectFlags eFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int lHwnd, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int lTop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int lLeft);
        
        /// <summary>
        /// Takes the same arguments as DisplayLogon plus a trailing related-project enum. Here it
        /// defaults to eRelatedProjOption_ConnectNone, not the
        /// eRelatedProjOption_ConnectAsSpecified that OpenProject uses, so omitting it sends
        /// different values on the two paths.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809483)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ReqPro40.Project DisplayLogon2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumOpenProjectOptions eOpenProjOptionType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumProjectFlags eFlags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int lHwnd, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int lTop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int lLeft, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRelatedProjectOptions eRelatedProjOption = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectNone);
        
        /// <summary>
        /// All three arguments are required and in-only. The VARIANT_BOOL result arrives as an
        /// ordinary bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809498)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ConfigureLicenseCheckout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sHostname, [System.Runtime.InteropServices.InAttribute()] bool bAllowNodeLocked);
        
        /// <summary>
        /// Takes no arguments. A failing HRESULT is raised as a COMException instead of being
        /// reported through the bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809499)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool PingLicenseServer();
        
        /// <summary>
        /// The first five arguments are required. The five strings after them are [Optional] with
        /// no default, so an omitted one arrives as a null BSTR, and bCreateDirectory defaults to
        /// true. To pass false while skipping those strings, use a named argument such as
        /// bCreateDirectory: false. Nothing is returned, so a failure surfaces only as an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809500)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateProject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDescription, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTemplateName, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDatabaseTypes eDatabaseType, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDatabaseUID, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDatabasePwd, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSchema, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDSN, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAlias, [System.Runtime.InteropServices.InAttribute()] bool bCreateDirectory = true);
    }
}
