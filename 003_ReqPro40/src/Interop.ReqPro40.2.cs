/*
 * Declares a COM interface through which managed code calls into an external COM object. No member
 * has a body, so each call is routed by the runtime through COM interop to whatever object the
 * caller has cast to this type. Strings cross as BSTRs, object parameters and results as VARIANTs,
 * and other returned types as COM interface pointers that the runtime wraps. Many members pair a
 * VARIANT lookup value with an enum that says how to read it. Properties that need arguments
 * appear as get_/set_ methods, and a getter and setter sharing a DispId are halves of one
 * property.
 */
namespace ReqPro40 {
    /// <summary>
    /// The Guid is the interface ID the runtime requests from the COM object when a reference is
    /// cast to this type, so the cast throws InvalidCastException if the object does not expose it.
    /// With no InterfaceType attribute, a ComImport interface is treated as dual, so early-bound
    /// calls use vtable slots in declaration order: inserting, removing or reordering any member
    /// shifts every later slot and sends calls to the wrong entry. TypeLibType 16 is the FHidden
    /// flag, which hides the interface from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("5768CF4D-AE6B-4A39-B11A-78389B7F7665")]
    [System.Runtime.InteropServices.ComConversionLossAttribute]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface Application___v2 {
        
        /// <summary>
        /// Read-only boolean. InternalCall on the accessor means the runtime supplies the body, and
        /// the call is forwarded over COM using this DispId for late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
        bool IsServerOpen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
            get;
        }
        
        /// <summary>
        /// Both arguments are in/out BSTRs passed by ref, so callers must pass string variables
        /// rather than literals, and the COM side may overwrite either one before returning. The
        /// result is a VARIANT surfaced as object, so callers must check its runtime type before
        /// casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CompareVersionNumber([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sNumber1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sNumber2);
        
        /// <summary>
        /// Returned as a raw IDispatch, so managed code sees only object and must call it
        /// late-bound, for example through dynamic. TypeLibFunc 64 is the FHidden flag, so the
        /// member is hidden from type-library browsers but still callable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        object WordUtility {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// All three arguments are optional VARIANTs. A C# caller may omit them, and the omitted
        /// ones are passed as missing values rather than null, which the COM side can tell apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Command([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOne, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vTwo, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vThree);
        
        /// <summary>
        /// Takes eight required arguments: six BSTRs and two booleans, in the order the COM method
        /// expects. There are no defaults, so every argument must be supplied. The result is a
        /// Project interface pointer wrapped by the runtime; it is hidden through TypeLibFunc 64.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project RsLogin([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCallerID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDataStorePath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sProjectName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPWD, [System.Runtime.InteropServices.In()] bool bAutoCreate, [System.Runtime.InteropServices.In()] bool bNoGui, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExtraData);
        
        /// <summary>
        /// vOpenProjOptionValue is a VARIANT whose meaning is chosen by eOpenProjOptionType, which
        /// defaults to eOpenProjOpt_RQSFile through DefaultParameterValue. eFlags is optional with
        /// no stated default, so an omitted value is passed as the enum's zero value. The last
        /// parameter has a C# default of eRelatedProjOption_ConnectAsSpecified, so a call with only
        /// the first argument opens using all these defaults.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project OpenProject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] enumOpenProjectOptions eOpenProjOptionType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPWD, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectFlags eFlags, [System.Runtime.InteropServices.In()] enumRelatedProjectOptions eRelatedProjOptionType = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectAsSpecified);
        
        /// <summary>
        /// Uses the same value-and-type pair as OpenProject, with the same eOpenProjOpt_RQSFile
        /// default, but returns a Properties interface instead of a Project.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Properties OpenProjectProperties([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.In()] enumOpenProjectOptions eOpenProjOptionType = ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile);
        
        /// <summary>
        /// The project is found by a VARIANT lookup value read according to eProjLookuptype, which
        /// defaults to eProjLookup_SequenceKey. The same pair appears on the indexer, so a value
        /// that finds a project there finds the same project here when the same lookup type is
        /// used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        void CloseProject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey);
        
        /// <summary>
        /// Read-only property returning an Errors interface pointer wrapped by the runtime; each
        /// read goes through COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        Errors Errors {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member of the dispatch interface. A late-bound
        /// caller that reads the object itself without naming a member gets this string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string ClassName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Hidden read-only BSTR property, like ClassName and ClassDescription.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        string ClassVersion {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        string ClassDescription {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Hidden read-only integer. Hidden members stay callable from C#, which ignores the
        /// FHidden flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
        int ClassID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
            get;
        }

        /// <summary>
        /// The property name and its type are the same identifier. C# resolves GUI by context, so
        /// inside this interface the bare name refers to the property, not the type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        GUI GUI {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only property returning a ServerInformation interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        ServerInformation ServerInformation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only property returning a Projects collection interface; each read is a fresh COM
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        Projects Projects {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A parameterized property that C# exposes as an indexer, used as app[value] or app[value,
        /// lookupType]. IndexerName makes other .NET languages and reflection see it under the name
        /// Project. The lookup type defaults to eProjLookup_SequenceKey, the same default
        /// CloseProject uses.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Project")]
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        Project this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] enumProjectLookups eProjLookuptype = ReqPro40.enumProjectLookups.eProjLookup_SequenceKey] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns a BSTR. eProjLookuptype is marked Optional with no default value, so if a C#
        /// caller omits it the enum's zero value is passed. That matches CloseProject's default of
        /// eProjLookup_SequenceKey only if that member equals zero, so pass the lookup type
        /// explicitly when it matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LockProject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Takes a string named sGUID plus the same lookup pair as LockProject. It has the same
        /// optional lookup type with no default, so an omitted type is sent as zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        void UnlockProject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectLookups eProjLookuptype);
        /// <summary>
        /// SpecialName with a get_ prefix marks this as the getter of a parameterized property. C#
        /// cannot declare such a property, so it is called as a method. It takes the same sGUID
        /// string and lookup pair as UnlockProject and returns a boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        bool get_IsValidLock([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Parameterized read-only property called as a method. It uses the lookup pair only, and
        /// an omitted lookup type is sent as zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        bool get_IsProjectLocked([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Read-only boolean with no arguments, so unlike get_IsProjectLocked it is an ordinary C#
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        bool AreProjectsLocked {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            get;
        }
        
        /// <summary>
        /// Parameterized getter returning an integer count for the project chosen by the lookup
        /// pair; the omitted-type rule matches the other lock members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        int get_ProjectLockCount([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProjLookupValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectLookups eProjLookuptype);
        
        /// <summary>
        /// Read-only property returning a Catalog interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        Catalog PersonalCatalog {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parameterized getter: vCatLookupValue is read according to eCatLookupType, which
        /// defaults to eCatLookup_Name, so a plain value is treated as a name unless another lookup
        /// type is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CatalogItem get_PersonalCatalogItem([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCatLookupValue, [System.Runtime.InteropServices.In()] enumCatalogLookups eCatLookupType = ReqPro40.enumCatalogLookups.eCatLookup_Name);
        
        /// <summary>
        /// Read-only property returning a CustomTypes collection interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        CustomTypes CustomTypes {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parameterized getter that finds one CustomType by a VARIANT value. The lookup type
        /// defaults to eCustomTypeLookup_ProgID, so a lone string argument is read as a ProgID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CustomType get_CustomType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vCustomTypeLookupValue, [System.Runtime.InteropServices.In()] enumCustomTypeLookups eCustomLookupType = ReqPro40.enumCustomTypeLookups.eCustomTypeLookup_ProgID);
        
        /// <summary>
        /// The only hidden member with both a getter and a setter. Both accessors share one DispId,
        /// so late-bound callers reach them as a single read/write property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        enumApplicationFlags Flags {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        

        /// <summary>
        /// Getter half of a property split into two methods; set_UID below carries the same DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_UID();
        /// <summary>
        /// Setter for the same DispId as get_UID. The value is passed as an in/out BSTR by ref, so
        /// callers need a string variable, and the COM side may write back into it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        void set_UID([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Only a setter is declared for this DispId, so through this interface the value can be
        /// written but not read back. It uses the same by-ref BSTR as set_UID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        void set_PWD([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// Read-only BSTR. VersionMajor, VersionMinor and VersionRev below expose integers through
        /// separate DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        string Version {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only integer; every read is a separate COM call, so cache it if it is read in a
        /// loop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        int VersionMajor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        int VersionMinor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        int VersionRev {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            get;
        }
        
        /// <summary>
        /// The property name and its type share one identifier. The returned interface pointer is
        /// wrapped by the runtime like the other interface-typed results.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        Application Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// All six arguments are required. Four are enums, one is a BSTR and one is a VARIANT whose
        /// interpretation is paired with eEventDataType. Nothing is returned, so failures surface
        /// only as COMException from the interop layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        void PublishAction([System.Runtime.InteropServices.In()] enumEventTypes eEventType, [System.Runtime.InteropServices.In()] enumInterfaceIdentifiers eObjectType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sGUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vEventData, [System.Runtime.InteropServices.In()] enumEventDataTypes eEventDataType, [System.Runtime.InteropServices.In()] enumEventSubTypes eEventSubType);
        
        
        /// <summary>
        /// Hidden getter returning a raw IDispatch, so managed callers receive object and must use
        /// late binding. It shares its DispId with set_ReqProGUIApplication below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_ReqProGUIApplication();
        
        /// <summary>
        /// Setter for the same DispId. The object is passed by ref as an in/out IDispatch, so the
        /// caller's variable may be replaced by whatever the COM side returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void set_ReqProGUIApplication([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object p0);

        

        /// <summary>
        /// Read/write boolean. The getter and setter share one DispId, so both late-bound and
        /// early-bound callers see a single property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool EventRaiseEnabled {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Errors reach managed code only as exceptions
        /// raised by the interop layer from the returned HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        void CloseServer();
        
        /// <summary>
        /// Five required BSTR arguments with no defaults, in the order the COM method expects;
        /// nothing is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809411)]
        void ExtendedHelp([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sProduct, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubTool, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sItem, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sOperation, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sQuery);
        
        
        /// <summary>
        /// Hidden read-only BSTR property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string Credits {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Hidden method with no arguments and no result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void CreditsSpoken();
        
        /// <summary>
        /// sRQSPath is an in/out BSTR by ref, so it needs a string variable and may be rewritten by
        /// the call. The result is a Properties interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Properties GetCurrentProjectUsers([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sRQSPath);
        
        /// <summary>
        /// Starts like OpenProject: a VARIANT value whose meaning is set by eOpenProjOptionType,
        /// defaulting to eOpenProjOpt_RQSFile. eFlags, lHwnd, lTop and lLeft are Optional with no
        /// stated defaults, so omitted values are sent as zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project DisplayLogon([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] enumOpenProjectOptions eOpenProjOptionType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectFlags eFlags, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] int lHwnd, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] int lTop, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] int lLeft);
        
        /// <summary>
        /// Same parameters as DisplayLogon plus a final related-project option. Its C# default is
        /// eRelatedProjOption_ConnectNone, unlike OpenProject's ConnectAsSpecified, so the two
        /// calls differ in related-project handling unless it is passed explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809483)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Project DisplayLogon2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vOpenProjOptionValue, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(ReqPro40.enumOpenProjectOptions.eOpenProjOpt_RQSFile)] enumOpenProjectOptions eOpenProjOptionType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] enumProjectFlags eFlags, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] int lHwnd, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] int lTop, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] int lLeft, [System.Runtime.InteropServices.In()] enumRelatedProjectOptions eRelatedProjOption = ReqPro40.enumRelatedProjectOptions.eRelatedProjOption_ConnectNone);
        
        /// <summary>
        /// Takes two BSTRs and a boolean and returns a boolean rather than throwing for a false
        /// outcome. Callers should test the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809498)]
        bool ConfigureLicenseCheckout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sHostname, [System.Runtime.InteropServices.In()] bool bAllowNodeLocked);
        
        
        /// <summary>
        /// Takes no arguments and returns a boolean; COM failures still arrive as exceptions,
        /// separate from a false result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809499)]
        bool PingLicenseServer();
        
        /// <summary>
        /// Five required inputs: four BSTRs and an enumDatabaseTypes value. They are followed by
        /// five optional BSTRs that are passed as null when omitted, and bCreateDirectory, which
        /// defaults to true. Nothing is returned, so any result must be read back through other
        /// members such as Projects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809500)]
        void CreateProject([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDescription, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTemplateName, [System.Runtime.InteropServices.In()] enumDatabaseTypes eDatabaseType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDatabaseUID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDatabasePwd, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSchema, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDSN, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sAlias, [System.Runtime.InteropServices.In()] bool bCreateDirectory = true);
    }
}
