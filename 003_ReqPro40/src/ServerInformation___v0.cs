/*
 * Declares a hidden COM interface through which .NET code reads information from a server object:
 * read-only descriptive properties, conversions from enumeration values to strings, permission
 * checks, version-number helpers, database compaction and date parsing. Every member carries a
 * dispatch ID and is marked InternalCall, so there is no .NET body and the runtime forwards each
 * call to the COM object behind the wrapper. Strings cross the boundary as BSTRs and come back as
 * ordinary .NET strings. The interface holds no state of its own; every value it reports comes
 * from the COM object at call time.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40 {

    /// <summary>
    /// ComImport tells the runtime this type is defined in COM, and the Guid is the interface ID it
    /// requests when a COM object is cast to this type; FHidden keeps the interface out of
    /// type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("17E33EF3-3CD5-46E9-8BD3-535E8C254921")]
    [ComImport]
    public interface ServerInformation___v0 {
        /// <summary>
        /// Marshalled as an interface pointer, so the caller receives a runtime callable wrapper
        /// around the server's Application object.
        /// </summary>
        [DispId(0x68030036)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030036)] get; }
        /// <summary>
        /// Each string property from here on is read-only and returned as a BSTR, which the interop
        /// marshaller turns into a .NET string and then frees.
        /// </summary>
        [DispId(0x68030034)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030034)] get; }
        [DispId(0x68030033)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030033)] get; }
        [DispId(0x68030032)]
        string Version { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x68030032)] get; }
        [DispId(0x68030031)]
        string CompanyName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030031)] get; }
        [DispId(0x68030030)]
        string Instance { [DispId(0x68030030)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803002f)]
        string ProductName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803002f)] get; }
        [DispId(0x6803002e)]
        string Filename { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6803002e)] get; }
        [DispId(0x6803002d)]
        string Copyright { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803002d)] get; }
        /// <summary>
        /// Dispatch ID 0 makes ClassName the default member for late-bound callers, so a script
        /// that uses the object as a plain value reads this property; its getter is hidden from
        /// type-library browsers.
        /// </summary>
        [DispId(0)]
        string ClassName { [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0)] get; }
        /// <summary>
        /// ClassVersion, ClassDescription and ClassID below are hidden the same way, but only
        /// ClassName has the default dispatch ID.
        /// </summary>
        [DispId(0x6803002c)]
        string ClassVersion { [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6803002c)] get; }
        [DispId(0x6803002b)]
        string ClassDescription { [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6803002b)] get; }
        [DispId(0x6803002a)]
        int ClassID { [TypeLibFunc(TypeLibFuncFlags.FHidden)] [DispId(0x6803002a)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030029)]
        string VersionCompatibleDBSchema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030029)] get; }
        /// <summary>
        /// VersionMajor, VersionMinor and VersionRev come back as separate 32-bit integers rather
        /// than one string like Version.
        /// </summary>
        [DispId(0x68030028)]
        int VersionMajor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x68030028)] get; }
        [DispId(0x68030027)]
        int VersionMinor { [DispId(0x68030027)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030026)]
        int VersionRev { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x68030026)] get; }
        [DispId(0x68030025)]
        string FileDescription { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x68030025)] get; }
        [DispId(0x68030024)]
        string HelpFile { [DispId(0x68030024)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030023)]
        string Trademarks { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030023)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030022)]
        string LogMode { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x68030022)] get; }
        [DispId(0x68030021)]
        string LogPath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030021)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x68030020)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030020)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// With no MarshalAs, a bool on a COM interface travels as VARIANT_BOOL, where -1 means
        /// true and 0 means false; the marshaller maps both to a .NET bool.
        /// </summary>
        [DispId(0x6803001f)]
        bool PrevInstance { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6803001f)] get; }
        [DispId(0x6803001e)]
        int ThreadID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6803001e)] get; }
        [DispId(0x6803001d)]
        bool UnattendedApp { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6803001d)] get; }
        [DispId(0x6803001c)]
        string VersionComponents { [DispId(0x6803001c)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// IndexerName gives this indexer the name ConvClassID, so other .NET languages see a
        /// property ConvClassID with one argument, while C# reads it as server[id]; it maps an
        /// enumInterfaceIdentifiers value to a string.
        /// </summary>
        [IndexerName("ConvClassID")]
        [DispId(0x6803001b)]
        string this[[In] enumInterfaceIdentifiers eInterfaceID] { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803001b)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// get_ConvEventType and get_ConvContextState take their enum by value, so the caller can
        /// pass a constant; C# cannot declare a named property that takes arguments, so these
        /// getters are called as methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6803001a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvEventType([In] enumEventTypes eEventType);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x68030019)]
        string get_ConvContextState([In] enumContextStates eContextState);
        /// <summary>
        /// From here the Conv methods take their enum as an [In, Out] ref argument: the caller must
        /// pass an assigned variable, not a constant, and any value the server writes back replaces
        /// the caller's value after the call.
        /// </summary>
        [DispId(0x68030018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvAttrValueDataType([In] [Out] ref enumAttrDataTypes eDataType);
        [DispId(0x68030017)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_ConvRelationshipDirection([In] [Out] ref enumRelationshipDirections eRelDir);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x68030016)]
        string get_ConvRelationshipType([In] [Out] ref enumRelationshipTypes eRelType);
        /// <summary>
        /// Unlike its neighbours this converter returns an enumRelationshipTypes value, turning a
        /// direction value into a type value instead of into text.
        /// </summary>
        [DispId(0x68030015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        enumRelationshipTypes get_ConvRelationshipDirectionToType([In] [Out] ref enumRelationshipDirections eRelDir);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030014)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_ConvQueryBaseType([In] [Out] ref enumQueryBaseTypes eQueryBaseType);
        [DispId(0x68030013)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvEventSubType([In] [Out] ref enumEventSubTypes eEventSubType);
        [DispId(0x68030012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvEventDataType([In] [Out] ref enumEventDataTypes eEventDataType);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_ConvRequirementWeight([In] [Out] ref enumRequirementsWeights eWeight);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030010)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_ConvViewVisibility([In] [Out] ref enumViewVisibility eViewVisibility);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6803000f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvViewType([In] [Out] ref enumViewTypes eViewType);
        [DispId(0x6803000e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvReturnType([In] [Out] ref enumReturnTypes eReturnTypes);
        [DispId(0x6803000d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvParamType([In] [Out] ref enumParamTypes eParamTypes);
        [DispId(0x6803000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvDatabaseType([In] [Out] ref enumDatabaseTypes eDatabaseTypes);
        /// <summary>
        /// The second argument is marked Optional, so callers can leave the class ID out; when it
        /// is given, it is passed by ref like the permissions value.
        /// </summary>
        [DispId(0x6803000b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvPermissions([In] [Out] ref enumPermissions ePermissions, [In, Out, Optional] ref enumInterfaceIdentifiers eClassID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6803000a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvReqTypesColor([In] [Out] ref enumReqColors eReqTypeColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030009)]
        string get_ConvReqTypesStyle([In] [Out] ref enumReqStyles eReqTypeStyle);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_ConvProjectFlags([In] [Out] ref enumProjectFlags eFlags);
        [DispId(0x68030007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ConvDiscEmailConfigStatus([In] [Out] ref enumDiscussionEmailConfigurationStatus eDiscEmailConfigStatus);
        /// <summary>
        /// The argument is marshalled as an IDispatch pointer, so the object passed must support
        /// late binding, either a COM object or a COM-visible .NET object; as a ref argument, the
        /// caller's variable can be replaced.
        /// </summary>
        [DispId(0x68030006)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_ObjectBlurb([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oObject);
        /// <summary>
        /// The six OKTo methods from here share one shape: each takes a permissions value by ref
        /// and returns a VARIANT_BOOL that the marshaller turns into a .NET bool.
        /// </summary>
        [DispId(0x68030005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_OKToRead([In] [Out] ref enumPermissions ePermission);
        [DispId(0x68030004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_OKToWrite([In] [Out] ref enumPermissions ePermission);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x68030003)]
        bool get_OKToWriteSecurity([In] [Out] ref enumPermissions ePermission);
        [DispId(0x68030002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_OKToWriteStructure([In] [Out] ref enumPermissions ePermission);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x68030001)]
        bool get_OKToCreate([In] [Out] ref enumPermissions ePermission);
        [DispId(0x68030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_OKToDelete([In] [Out] ref enumPermissions ePermission);
        /// <summary>
        /// Takes and returns version numbers as BSTR strings, so the caller passes text rather than
        /// the integer parts that VersionMajor, VersionMinor and VersionRev return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030037)]
        string GetNextVersionNumber([In, MarshalAs(UnmanagedType.BStr)] string sVersionNumber);
        /// <summary>
        /// The result is a VARIANT unpacked into a boxed object, so the caller must check its
        /// runtime type before casting it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030038)]
        object CompareVersionNumber([In, MarshalAs(UnmanagedType.BStr)] string sNumber1, [In, MarshalAs(UnmanagedType.BStr)] string sNumber2);
        /// <summary>
        /// The C# defaults apply when arguments are left out: AutoCompactDatabase(path) sends
        /// false, false, false for the first three flags and true for bRunCleanup; the bool result
        /// arrives as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x60030039)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AutoCompactDatabase([In, MarshalAs(UnmanagedType.BStr)] string sRQSPath, [In] bool bUseLockFile = false, [In] bool bSuppressEvent = false, [In] bool bForceCompact = false, [In] bool bRunCleanup = true);
        /// <summary>
        /// Returns nothing; the six integers are written back through ref arguments, and C#
        /// requires each variable to be assigned before the call even though the server supplies
        /// the values.
        /// </summary>
        [DispId(0x6003003b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConvertDate([In, MarshalAs(UnmanagedType.BStr)] string sDate, [In] [Out] ref int lYear, [In] [Out] ref int lMonth, [In] [Out] ref int lDate, [In] [Out] ref int lHour, [In] [Out] ref int lMinute, [In] [Out] ref int lSecond);
    }
}
