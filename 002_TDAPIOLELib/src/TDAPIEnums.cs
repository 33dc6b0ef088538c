/*
 * Declares the managed view of a COM type library: enumerations whose integer values pass to and
 * from the server, and four ComImport classes whose extern methods have no managed body. Every
 * call on them is forwarded by the runtime to the COM object created from the class's GUID.
 * Strings cross as BSTRs, object parameters as VARIANTs, and returned interfaces come back as
 * runtime-callable wrappers. DispIds give the member IDs that late-bound callers use. None of the
 * classes declares a field, so any connection, chat or error state lives in the COM object, not on
 * the managed side.
 */
namespace TDAPIOLELib {
    #region enums
    /// <summary>
    /// The members run contiguously from 0 to 12. An enum crosses the COM boundary as its plain
    /// integer, so each number here must stay equal to the value the server uses for the same
    /// meaning. Renaming a member is harmless to callers of the server, but renumbering one is not.
    /// Because TDOLE_LONG is 0, it is also what default(TDAPI_DATATYPES) and an unassigned field of
    /// this type hold.
    /// </summary>
    public enum TDAPI_DATATYPES {
        /// <summary>
        /// The TypeLibVar flag value only describes the member to type-library tools and does not
        /// change the integer the member carries, so this same value is repeated on every enum
        /// member in the file.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_LONG = 0,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_ULONG = 1,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_FLOAT = 2,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_STRING = 3,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_MEMO = 4,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_DATE = 5,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_TIMESTAMP = 6,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_TREENODE = 7,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_USER_LIST = 8,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_TESTSET_LIST = 9,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_HOST_LIST = 10,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_SUBJECT_TREENODE = 11,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_TESTSET_FOLDER = 12,
    }
    
    /// <summary>
    /// The numbering starts at 1, so default(TDAPI_EXSTOR_DELMODE) is 0, which names no member. An
    /// uninitialised variable of this type prints as "0" and passes 0 to the server rather than
    /// either delete mode.
    /// </summary>
    public enum TDAPI_EXSTOR_DELMODE {
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_DELETE_LOCAL = 1,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDOLE_DELETE_REMOTE = 2,
    }
    
    /// <summary>
    /// Holds a single negative member. Since C# enums are not closed, any other int can still be
    /// cast to this type and passed through unchanged.
    /// </summary>
    public enum TDAPI_POS_ORDER {
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDPOSITION_LAST = -4,
    }
    
    /// <summary>
    /// As with the delete modes, the members start at 1, so a zero-initialised value of this type
    /// matches none of the five purge units.
    /// </summary>
    public enum TDAPI_PURGE_RUNS {
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDDAY_PURGE = 1,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDWEEK_PURGE = 2,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDMONTH_PURGE = 3,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDYEAR_PURGE = 4,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDDATE_PURGE = 5,
    }
    
    /// <summary>
    /// Each member occupies its own bit (1, 2, 4, 8, 16, 32), so an OR of several stays
    /// distinguishable. For example, TDREQMODE_REC | TDREQMODE_FIND_EXACT is 1 | 16 = 17. The enum
    /// has no [Flags] attribute, so ToString on such a combination returns "17" rather than a list
    /// of names.
    /// </summary>
    public enum TDAPI_REQMODE {
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDREQMODE_REC = 1,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDREQMODE_SMART = 2,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDREQMODE_REM_REM_ALL = 4,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDREQMODE_FIND_START_WITH = 8,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDREQMODE_FIND_EXACT = 16,
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDREQMODE_FIND_ANYWHERE = 32,
    }
    
    /// <summary>
    /// A TypeLibType value of 16 is TypeLibTypeFlags.FHidden, which marks the enum as hidden from
    /// type-library browsers. It has no effect on how its single negative member is marshaled.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(16)]
    public enum TDAPI_SETTINGS {
        [global::System.Runtime.InteropServices.TypeLibVar(21)]
        TDAPI_STARTVIRTUAL_VALUE = -10,
    }
    
    #endregion enums
    
    /// <summary>
    /// ComImport with this Guid means that new TDChatClass() asks COM to create the object
    /// registered under that CLSID. ClassInterfaceType.None stops .NET from generating a class
    /// interface, so late-bound clients reach the object only through the interfaces it lists. The
    /// TypeLibType flag of 16 (FHidden) hides the class from browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(16)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("C7CE06D8-F6D2-47B1-AB82-EE9A762171CD")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class TDChatClass : ITDChat, TDChat {
        
        /// <summary>
        /// ChatRoom goes in as a BSTR. NewData is an out BSTR that the server allocates and the
        /// marshaler converts to a managed string, so the caller never has to initialise it. DispId
        /// 1 is the ID that late-bound calls by name resolve to, and it must match the server's.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Connect([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ChatRoom, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string NewData);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so success is seen only as the call returning
        /// without an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// Has the same shape as Connect: the message goes in as a BSTR and any text the server
        /// returns comes back through the out NewData string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern void PutMessage([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ChatMessage, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string NewData);
        
        /// <summary>
        /// Only the room name is sent and nothing comes back. Any outcome reaches the caller solely
        /// as the call returning or throwing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        public virtual extern void ChangeChat([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewChatRoom);
    }
    
    /// <summary>
    /// A TypeLibType value of 11 is 1 + 2 + 8, that is FAppObject | FCanCreate | FPreDeclId: the
    /// class is creatable and flagged as an application object. ComSourceInterfaces lists the event
    /// source interfaces as one string, each name ended by a null character and the list ended by a
    /// second one. Dropping the trailing "\0\0" would break that list. The two _Event interfaces
    /// give .NET events that the runtime wires to those sources.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(11)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("C5CBD7B2-490C-45F5-8C40-B8C3D108E6D7")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ComSourceInterfaces("TDAPIOLELib._DIOtaEvents\0TDAPIOLELib._DIProgressEvents\0\0")]
    public class TDConnectionClass : ITDConnection2, TDConnection, _DIOtaEvents_Event, ITDProgressNotify, IUnitTestSupport, _DIProgressEvents_Event {
        
        /// <summary>
        /// TypeLibFunc(64) is FHidden, so the method is hidden from type-library browsers but still
        /// callable. DomainName and DomainPswd are C# optional parameters, so callers may pass
        /// ServerName alone. ServerName carries no In attribute, but as a by-value string it still
        /// travels one way only.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(13)]
        [global::System.Runtime.InteropServices.TypeLibFunc(64)]
        public virtual extern void InitConnection([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainName = "", [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainPswd = "");
        
        /// <summary>
        /// Has no parameters and returns nothing. Any error reported by the server surfaces only as
        /// an exception from the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(14)]
        public virtual extern void ReleaseConnection();
        
        /// <summary>
        /// Password is optional and must stay last, since C# requires optional parameters after
        /// required ones. ProjectName and UserName are required, with no defaults.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(15)]
        public virtual extern void ConnectProject([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProjectName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password = "");
        
        /// <summary>
        /// A parameterless counterpart to ConnectProject. It takes no argument naming the project,
        /// so the COM object itself decides what it leaves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(16)]
        public virtual extern void DisconnectProject();
        
        /// <summary>
        /// Hidden through TypeLibFunc(64). LicenseType is a plain int, so any integer reaches the
        /// server unchecked on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(22)]
        [global::System.Runtime.InteropServices.TypeLibFunc(64)]
        public virtual extern void GetLicense(int LicenseType);
        
        /// <summary>
        /// Every string parameter except SendTo can be omitted. SendFrom, Subject and Message use
        /// the Optional and DefaultParameterValue attributes, while bsFormat uses C# default
        /// syntax; callers see both forms as optional. attachArray is an object marshaled as a
        /// VARIANT, so an array or any other boxed value is converted to a VARIANT before the
        /// server sees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(23)]
        public virtual extern void SendMail([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SendTo, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SendFrom, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Subject, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object attachArray, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFormat = "");
        
        /// <summary>
        /// Both passwords travel in as BSTRs, and the method returns nothing. A rejected change can
        /// reach the caller only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(31)]
        public virtual extern void ChangePassword([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OldPassword, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewPassword);
        
        /// <summary>
        /// SpecialName marks this as a property accessor in metadata. Because it takes an argument,
        /// it is a parameterised getter. The returned BSTR is converted to a managed string and the
        /// native copy is released by the marshaler.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(35)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DirectoryPath(int nType);
        
        /// <summary>
        /// TestSetFilter and the three counts travel by value. DateUnit is an object sent as a
        /// VARIANT, so whatever value is boxed into it, such as an enum member, arrives at the
        /// server as a VARIANT holding its value. StepsOnly is a managed bool marshaled with the
        /// default rules for COM calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(40)]
        public virtual extern void PurgeRuns([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string TestSetFilter, [global::System.Runtime.InteropServices.In()] int KeepLast, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object DateUnit, [global::System.Runtime.InteropServices.In()] int UnitCount, [global::System.Runtime.InteropServices.In()] bool StepsOnly);
        
        /// <summary>
        /// InUse and Max are out ints that the server fills in. Callers get both numbers from one
        /// call and need not initialise them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(42)]
        public virtual extern void GetLicenseStatus([global::System.Runtime.InteropServices.In()] int ClientType, out int InUse, out int Max);
        
        /// <summary>
        /// A parameterised getter: the Request string goes in and the server's answer comes back as
        /// a BSTR that is turned into a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(45)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_TDParams([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Request);
        
        /// <summary>
        /// A parameterised getter returning bool for the given ModuleID. The int is passed as-is
        /// with no range check on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(51)]
        public virtual extern bool get_ModuleVisible([global::System.Runtime.InteropServices.In()] int ModuleID);
        
        /// <summary>
        /// Takes only ServerName, unlike InitConnection, which can also take domain credentials.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(52)]
        public virtual extern void InitConnectionEx([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ServerName);
        
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper typed as List.
        /// The wrapper holds a COM reference until it is released or collected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(53)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern List get_ProjectsListEx([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainName);
        
        /// <summary>
        /// DomainName, ProjectName and UserName are required in that order, and only Password may
        /// be omitted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(54)]
        public virtual extern void ConnectProjectEx([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProjectName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password = "");
        
        /// <summary>
        /// Hidden through TypeLibFunc(64). All three strings are required, with no defaults.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(56)]
        [global::System.Runtime.InteropServices.TypeLibFunc(64)]
        public virtual extern void ConnectToVCSAs([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CopyDesStep);
        
        /// <summary>
        /// pVal is a ref BSTR. The caller's string is sent in, and the marshaler replaces the
        /// variable with whatever string the server leaves there, so the caller's value may change
        /// after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(57)]
        public virtual extern void GetLicenses(int LicensesType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pVal);
        
        /// <summary>
        /// Hidden through TypeLibFunc(64). The single password string is the only input.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(65)]
        [global::System.Runtime.InteropServices.TypeLibFunc(64)]
        public virtual extern void SynchronizeFollowUps([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// A property setter, marked by SpecialName, that takes an extra index-like argument p1.
        /// newVal is the value being set, and p1 is optional.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(69)]
        public virtual extern void set_ClientType([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string p1 = "");
        
        /// <summary>
        /// Both results are out BSTRs that the server fills in, so one call returns the major
        /// version and the build number together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(72)]
        public virtual extern void GetTDVersion([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbsMajorVersion, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbsBuildNum);
        
        /// <summary>
        /// Takes the user name and password as two required BSTRs and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(81)]
        public virtual extern void Login([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Takes the domain and project as two required BSTRs, unlike ConnectProjectEx, which also
        /// takes a user name and an optional password.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(82)]
        public virtual extern void Connect([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainName, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProjectName);
        
        /// <summary>
        /// This DispId differs from TDChatClass.Disconnect's, so although the names match, the two
        /// methods are separate members of separate COM objects.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(83)]
        public virtual extern void Disconnect();

        /// <summary>
        /// Like Disconnect, it has no parameters and no result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(84)]
        public virtual extern void Logout();
        
        /// <summary>
        /// Returns a List wrapper for the given domain, marshaled as an interface pointer in the
        /// same way as get_ProjectsListEx.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        [global::System.Runtime.InteropServices.DispId(87)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern List get_VisibleProjects([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainName);
        
        /// <summary>
        /// Declares no DispId, unlike the members above. Current and Total are plain ints, so the
        /// code does not enforce any relation between them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnProgress([global::System.Runtime.InteropServices.In()] int Current, [global::System.Runtime.InteropServices.In()] int Total, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// ErrorCode is unsigned, so a code with the high bit set, such as 0x80000000, arrives as
        /// 2147483648 rather than as a negative int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnDataAvailable([global::System.Runtime.InteropServices.In()] uint ErrorCode);
        
        /// <summary>
        /// Time is passed as a plain int and Message as a BSTR. Both are input-only.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnServerProgress([global::System.Runtime.InteropServices.In()] int Time, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// Carries a single input-only message string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnMessage([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
        
        /// <summary>
        /// newVal is a plain int passed in, and the member name is used exactly as declared.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnitTestEnviromentOption([global::System.Runtime.InteropServices.In()] int newVal);
        
        /// <summary>
        /// Passes one input-only string to the server.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnitTestProfile([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string newVal);
    }
    
    /// <summary>
    /// Hidden through TypeLibType(16). Every member here returns its value through an out parameter
    /// rather than a return value, so each getter is a void call that fills the caller's variable.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(16)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.Guid("5BC906B1-56F3-4DC0-A6BB-78440F908823")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class TDErrorInfoClass : ITDErrorInfo, TDErrorInfo {
        
        /// <summary>
        /// System.Guid is a blittable struct, so the server writes the 16 bytes straight into the
        /// caller's variable.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60010000)]
        public virtual extern void GetGUID(out System.Guid pGUID);
        
        /// <summary>
        /// The source string comes back as an out BSTR that the marshaler turns into a managed
        /// string and frees natively.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60010001)]
        public virtual extern void GetSource([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pBstrSource);
        
        /// <summary>
        /// Follows the same out-BSTR pattern as GetSource, here for the description text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60010002)]
        public virtual extern void GetDescription([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pBstrDescription);
        
        /// <summary>
        /// Follows the same out-BSTR pattern for the help file path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60010003)]
        public virtual extern void GetHelpFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] out string pBstrHelpFile);
        
        /// <summary>
        /// The help context is an unsigned int, so values above int.MaxValue stay positive.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60010004)]
        public virtual extern void GetHelpContext(out uint pdwHelpContext);
    }
    
    /// <summary>
    /// DefaultMember("Name") names Name as the default member. Late-bound callers that use the
    /// object without naming a member are routed to it. ClassInterfaceType.None again limits access
    /// to the implemented interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMember("Name")]
    [global::System.Runtime.InteropServices.Guid("20F3E82A-9A7D-44FA-94C6-03E84C49521D")]
    [global::System.Runtime.InteropServices.ComImport()]
    public class TDFieldClass : ITDField, TDField {
        
        /// <summary>
        /// Value is marshaled as a VARIANT and pObject as an IDispatch pointer. A managed object
        /// passed as pObject is therefore exposed to the server through IDispatch. The method
        /// returns nothing and has no out parameter, so a value it rejects can only be reported as
        /// an exception from the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        public virtual extern void IsValidValue([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Value, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObject);
    }
}
