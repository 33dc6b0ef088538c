namespace TDAPIOLELib
{
    /// <summary>
    /// Defines the TDAPI error codes enumeration. 
    /// </summary>
    public enum tagTDAPI_ERRORCODES
    {
        /// <summary>
        /// The flag value 21 is TypeLibVarFlags FReadOnly (1) plus FBindable (4) plus FDisplayBind
        /// (16), so 1 + 4 + 16 = 21. Every member carries it except TDOLE_NOABSOLUTEPATH.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_OBJNOTINITIALIZED constant. 
        /// </summary>
        TDOLE_OBJNOTINITIALIZED = 1001,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_GENERROR constant. 
        /// </summary>
        TDOLE_GENERROR = 1002,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOCONFIGFILE constant. 
        /// </summary>
        TDOLE_NOCONFIGFILE = 1003,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ILLEGALPASSWORD constant. 
        /// </summary>
        TDOLE_ILLEGALPASSWORD = 1004,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ILLEGALDBNAME constant. 
        /// </summary>
        TDOLE_ILLEGALDBNAME = 1005,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NODBDIR constant. 
        /// </summary>
        TDOLE_NODBDIR = 1006,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOTESTDIR constant. 
        /// </summary>
        TDOLE_NOTESTDIR = 1007,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DBLIMIT constant. 
        /// </summary>
        TDOLE_DBLIMIT = 1008,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DBVERMISMATCH constant. 
        /// </summary>
        TDOLE_DBVERMISMATCH = 1009,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NO_IDAPI_DLL constant. 
        /// </summary>
        TDOLE_NO_IDAPI_DLL = 1010,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_RECNOTFOUND constant. 
        /// </summary>
        TDOLE_RECNOTFOUND = 1011,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOFIELD constant. 
        /// </summary>
        TDOLE_NOFIELD = 1012,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOTAUTOTEST constant. 
        /// </summary>
        TDOLE_NOTAUTOTEST = 1013,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NODIRECTORY constant. 
        /// </summary>
        TDOLE_NODIRECTORY = 1014,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ATEOF constant. 
        /// </summary>
        TDOLE_ATEOF = 1015,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ATBOF constant. 
        /// </summary>
        TDOLE_ATBOF = 1016,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALIDATTRNAME constant. 
        /// </summary>
        TDOLE_INVALIDATTRNAME = 1017,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ILLEGALSUBJECTPATH constant. 
        /// </summary>
        TDOLE_ILLEGALSUBJECTPATH = 1018,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MANUALTEST constant. 
        /// </summary>
        TDOLE_MANUALTEST = 1019,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CHANGED constant. 
        /// </summary>
        TDOLE_CHANGED = 1020,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DBNOTCONNECTED constant. 
        /// </summary>
        TDOLE_DBNOTCONNECTED = 1021,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALIDNODEID constant. 
        /// </summary>
        TDOLE_INVALIDNODEID = 1022,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NONODE constant. 
        /// </summary>
        TDOLE_NONODE = 1023,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENTESTTB constant. 
        /// </summary>
        TDOLE_CANNTOPENTESTTB = 1024,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENSTEPTB constant. 
        /// </summary>
        TDOLE_CANNTOPENSTEPTB = 1025,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENRUNTB constant. 
        /// </summary>
        TDOLE_CANNTOPENRUNTB = 1026,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENTESTCYCLTB constant. 
        /// </summary>
        TDOLE_CANNTOPENTESTCYCLTB = 1027,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENCYCLETB constant. 
        /// </summary>
        TDOLE_CANNTOPENCYCLETB = 1028,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENDESSTEPTB constant. 
        /// </summary>
        TDOLE_CANNTOPENDESSTEPTB = 1029,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTOPENHISTTB constant. 
        /// </summary>
        TDOLE_CANNTOPENHISTTB = 1030,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CANNTBUILDTREE constant. 
        /// </summary>
        TDOLE_CANNTBUILDTREE = 1031,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOASSOCIATEDROOT constant. 
        /// </summary>
        TDOLE_NOASSOCIATEDROOT = 1032,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOVCS constant. 
        /// </summary>
        TDOLE_VCS_NOVCS = 1033,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOTVCSDB constant. 
        /// </summary>
        TDOLE_VCS_NOTVCSDB = 1034,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_CANNOTLOGIN constant. 
        /// </summary>
        TDOLE_VCS_CANNOTLOGIN = 1035,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOTINVCSDB constant. 
        /// </summary>
        TDOLE_VCS_NOTINVCSDB = 1036,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_LOCKEDMETEST constant. 
        /// </summary>
        TDOLE_VCS_LOCKEDMETEST = 1037,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_LOCKEDTEST constant. 
        /// </summary>
        TDOLE_VCS_LOCKEDTEST = 1038,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOTCONNECTED constant. 
        /// </summary>
        TDOLE_VCS_NOTCONNECTED = 1039,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOTCHECKEDOUT constant. 
        /// </summary>
        TDOLE_VCS_NOTCHECKEDOUT = 1040,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOTLOCKED constant. 
        /// </summary>
        TDOLE_VCS_NOTLOCKED = 1041,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_NOTDEFVERFILE constant. 
        /// </summary>
        TDOLE_VCS_NOTDEFVERFILE = 1042,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_FAILED_TO_SET_CUR_VER constant. 
        /// </summary>
        TDOLE_FAILED_TO_SET_CUR_VER = 1043,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_FAILED_TO_GET_CUR_VER constant. 
        /// </summary>
        TDOLE_FAILED_TO_GET_CUR_VER = 1044,

        /// <summary>
        /// This member holds the nonzero value 1045 despite its name, so a check for success that
        /// tests for zero will not match it.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_NO_ERROR constant. 
        /// </summary>
        TDOLE_MAIL_NO_ERROR = 1045,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NO_MAIL_DLL constant. 
        /// </summary>
        TDOLE_NO_MAIL_DLL = 1046,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_NO_TO_FIELD constant. 
        /// </summary>
        TDOLE_MAIL_NO_TO_FIELD = 1047,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_ERR_PARSING_PARAMS constant. 
        /// </summary>
        TDOLE_MAIL_ERR_PARSING_PARAMS = 1048,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_GENERROR constant. 
        /// </summary>
        TDOLE_MAIL_GENERROR = 1049,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_LOGIN_FAILURE constant. 
        /// </summary>
        TDOLE_MAIL_LOGIN_FAILURE = 1050,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_ERR_SENDING constant. 
        /// </summary>
        TDOLE_MAIL_ERR_SENDING = 1051,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_BAD_FROM_FIELD constant. 
        /// </summary>
        TDOLE_MAIL_BAD_FROM_FIELD = 1052,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_WARNING_FROM_NOT_FOUND constant. 
        /// </summary>
        TDOLE_WARNING_FROM_NOT_FOUND = 1053,

        /// <summary>
        /// The value 85 is the usual 21 plus FHidden (64), so 21 + 64 = 85. Type-library browsers
        /// therefore hide this member, unlike its neighbours. Keep 85 if this member should stay
        /// hidden.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)85)]
        /// <summary>
        /// TDOLE_NOABSOLUTEPATH constant. 
        /// </summary>
        TDOLE_NOABSOLUTEPATH = 1054,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_TEST_EXISTS constant. 
        /// </summary>
        TDOLE_TEST_EXISTS = 1055,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_DENIED constant. 
        /// </summary>
        TDOLE_LICENSE_DENIED = 1056,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_OVERFLOW_ALERT constant. 
        /// </summary>
        TDOLE_LICENSE_OVERFLOW_ALERT = 1057,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_NOT_INITILIZED constant. 
        /// </summary>
        TDOLE_LICENSE_NOT_INITILIZED = 1058,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_GENERROR constant. 
        /// </summary>
        TDOLE_LICENSE_GENERROR = 1059,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_KEY_EXPIRED constant. 
        /// </summary>
        TDOLE_LICENSE_KEY_EXPIRED = 1060,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_DOMAIN_NOT_FOUND constant. 
        /// </summary>
        TDOLE_LICENSE_DOMAIN_NOT_FOUND = 1061,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LICENSE_MUID_NOT_FOUND constant. 
        /// </summary>
        TDOLE_LICENSE_MUID_NOT_FOUND = 1062,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_VERSIONEXISTS constant. 
        /// </summary>
        TDOLE_VCS_VERSIONEXISTS = 1063,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VCS_VERSIONNOTEXISTS constant. 
        /// </summary>
        TDOLE_VCS_VERSIONNOTEXISTS = 1064,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_REQUEST constant. 
        /// </summary>
        TDOLE_BAD_REQUEST = 1065,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_ATT_STREAM constant. 
        /// </summary>
        TDOLE_BAD_ATT_STREAM = 1066,

        /// <summary>
        /// The values jump from 1066 to 1068, so 1067 has no name here. A received 1067 converts to
        /// an unnamed enum value and not to an exception.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_RECCOVER_EXISTS constant. 
        /// </summary>
        TDOLE_RECCOVER_EXISTS = 1068,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ERROR_FILESYSTEM constant. 
        /// </summary>
        TDOLE_ERROR_FILESYSTEM = 1069,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ERROR_PATH_NOT_FOUND constant. 
        /// </summary>
        TDOLE_ERROR_PATH_NOT_FOUND = 1070,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_ERROR_PATH_PERMISSION constant. 
        /// </summary>
        TDAPI_ERROR_PATH_PERMISSION = 1071,

        /// <summary>
        /// 1072 to 1075 are unnamed. 1076 is declared much further down, as TDOLE_CAN_UPDATE_UDFS.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_DISCONNECTED_BY_ADMIN constant. 
        /// </summary>
        TDAPI_DISCONNECTED_BY_ADMIN = 1077,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_FAILED_TO_RECONNECT constant. 
        /// </summary>
        TDAPI_FAILED_TO_RECONNECT = 1078,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DUPLICATENODENAME constant. 
        /// </summary>
        TDOLE_DUPLICATENODENAME = 1080,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_MAIL_ERROR_BAD_ENTITY constant. 
        /// </summary>
        TDOLE_MAIL_ERROR_BAD_ENTITY = 1081,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CYCLE_EXISTS constant. 
        /// </summary>
        TDOLE_CYCLE_EXISTS = 1082,

        /// <summary>
        /// TDOLE_BAD_FILTER_START (1100) and TDOLE_BAD_FILTER_END (1110) bound the filter-error
        /// codes. The numbered members fill only 1101 to 1107, so a range test such as 1100 &lt;=
        /// code &lt;= 1110 also accepts 1108 and 1109, which have no names.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_START constant. 
        /// </summary>
        TDOLE_BAD_FILTER_START = 1100,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_1 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_1 = 1101,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_2 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_2 = 1102,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_3 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_3 = 1103,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_4 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_4 = 1104,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_5 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_5 = 1105,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_6 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_6 = 1106,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_7 constant. 
        /// </summary>
        TDOLE_BAD_FILTER_7 = 1107,

        /// <summary>
        /// This member sits at 1110, not at 1108 after TDOLE_BAD_FILTER_7, so code that loops from
        /// START to END steps over unnamed values.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_BAD_FILTER_END constant. 
        /// </summary>
        TDOLE_BAD_FILTER_END = 1110,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_TESTS_ALREADY_RUN constant. 
        /// </summary>
        TDOLE_TESTS_ALREADY_RUN = 1111,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_CREATE_LOG_FILE constant. 
        /// </summary>
        TDOLE_E_CREATE_LOG_FILE = 1112,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_START_RUNS constant. 
        /// </summary>
        TDOLE_E_START_RUNS = 1113,

        /// <summary>
        /// The value jumps from 1113 to 1152. The 1200 to 1972 groups appear later in the
        /// declaration, after the 5000 and 6000 blocks.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ILLEGALUSERNAME constant. 
        /// </summary>
        TDOLE_ILLEGALUSERNAME = 1152,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DB_TABLE_NAME constant. 
        /// </summary>
        TDOLE_DB_TABLE_NAME = 2000,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_REQ_EXISTS constant. 
        /// </summary>
        TDOLE_REQ_EXISTS = 2055,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_REQ_EXISTS_ABORT constant. 
        /// </summary>
        TDAPI_REQ_EXISTS_ABORT = 2056,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_TEXT_SEARCH_INDEX_MISSING constant. 
        /// </summary>
        TDAPI_TEXT_SEARCH_INDEX_MISSING = 2205,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_TESTSET_FOLDER_EXISTS constant. 
        /// </summary>
        TDOLE_TESTSET_FOLDER_EXISTS = 3055,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_COMPONENT_EXISTS constant. 
        /// </summary>
        TDOLE_COMPONENT_EXISTS = 7001,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_COMPONENT_FOLDER_EXISTS constant. 
        /// </summary>
        TDOLE_COMPONENT_FOLDER_EXISTS = 7002,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_COMPONENT_PARAM_EXISTS constant. 
        /// </summary>
        TDOLE_COMPONENT_PARAM_EXISTS = 7003,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COMPONENT_E_CREATE constant. 
        /// </summary>
        COMPONENT_E_CREATE = 7004,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COMPONENTFOLDER_E_CREATE constant. 
        /// </summary>
        COMPONENTFOLDER_E_CREATE = 7005,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COMPONENTPARAM_E_CREATE constant. 
        /// </summary>
        COMPONENTPARAM_E_CREATE = 7006,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_NON_PROJECT_SPECIFIC_BPT constant. 
        /// </summary>
        TDOLE_E_NON_PROJECT_SPECIFIC_BPT = 7007,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COMPONENTSTEP_E_CREATE constant. 
        /// </summary>
        COMPONENTSTEP_E_CREATE = 7008,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_BPT_ITERATIONS_MISMATCH constant. 
        /// </summary>
        TDOLE_E_BPT_ITERATIONS_MISMATCH = 7009,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_BPT_COMPONENT_STEP_VALIDATION_FAILED constant. 
        /// </summary>
        TDOLE_E_BPT_COMPONENT_STEP_VALIDATION_FAILED = 7010,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// IMPEXP_RESOURCE_DOESNT_EXIST constant. 
        /// </summary>
        IMPEXP_RESOURCE_DOESNT_EXIST = 7100,

        /// <summary>
        /// Declaration order does not follow numeric order. The 10700 block comes before 5000 here,
        /// so code must not rely on member order, such as Enum.GetValues order or index positions,
        /// to mean ascending codes.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_SERVER_LOCKS_REMOVED constant. 
        /// </summary>
        TDOLE_SERVER_LOCKS_REMOVED = 10700,

        /// <summary>
        /// The server-lock codes go up in steps of 10, from 10700 to 10750.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_FAILED_LOCK_REMOVE constant. 
        /// </summary>
        TDOLE_FAILED_LOCK_REMOVE = 10710,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_OBJECT_LOCKED constant. 
        /// </summary>
        TDOLE_OBJECT_LOCKED = 10720,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_WRONG_ADMIN_PWD constant. 
        /// </summary>
        TDOLE_WRONG_ADMIN_PWD = 10730,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_ADMIN_NOT_CONNECTED constant. 
        /// </summary>
        TDOLE_ADMIN_NOT_CONNECTED = 10740,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_OBJECT_NOT_EXISTS constant. 
        /// </summary>
        TDAPI_OBJECT_NOT_EXISTS = 10750,

        /// <summary>
        /// The 5000 to 5220 block follows the 10700 block in the declaration although it is
        /// numerically lower.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_UNEXPECTED constant. 
        /// </summary>
        TDOLE_UNEXPECTED = 5000,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INTERNAL constant. 
        /// </summary>
        TDOLE_INTERNAL = 5010,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DATA_CORRUPTION constant. 
        /// </summary>
        TDOLE_DATA_CORRUPTION = 5020,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CALL_ORDER constant. 
        /// </summary>
        TDOLE_CALL_ORDER = 5021,

        /// <summary>
        /// The 5100 to 5105 members describe the ways a parameter can be invalid. Each is its own
        /// value, not a bit.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_PARAM constant. 
        /// </summary>
        TDOLE_INVALID_PARAM = 5100,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_PARAM_TYPE constant. 
        /// </summary>
        TDOLE_INVALID_PARAM_TYPE = 5101,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_PARAM_RANGE constant. 
        /// </summary>
        TDOLE_INVALID_PARAM_RANGE = 5102,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_PARAM_NUM constant. 
        /// </summary>
        TDOLE_INVALID_PARAM_NUM = 5103,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_PARAM_FORMAT constant. 
        /// </summary>
        TDOLE_INVALID_PARAM_FORMAT = 5104,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_PARAM_ENUM constant. 
        /// </summary>
        TDOLE_INVALID_PARAM_ENUM = 5105,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_INITIALIZE constant. 
        /// </summary>
        TDOLE_E_INITIALIZE = 5200,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_REQUEST constant. 
        /// </summary>
        TDOLE_INVALID_REQUEST = 5210,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_INPROCESS constant. 
        /// </summary>
        TDOLE_INVALID_INPROCESS = 5220,

        /// <summary>
        /// Values in the 6000 block are spaced unevenly: 6000 to 6003, then 6010, 6020, 6030, 6032
        /// and 6040.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_OBJECT constant. 
        /// </summary>
        TDOLE_INVALID_OBJECT = 6000,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_INVALID_OBJECT_KEY constant. 
        /// </summary>
        TDOLE_INVALID_OBJECT_KEY = 6001,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_OBJECT_DELETED constant. 
        /// </summary>
        TDOLE_OBJECT_DELETED = 6002,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_OBJECT_NOT_INITIALIZED constant. 
        /// </summary>
        TDOLE_OBJECT_NOT_INITIALIZED = 6003,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VIRTUAL_FATHER constant. 
        /// </summary>
        TDOLE_VIRTUAL_FATHER = 6010,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VIRTUAL constant. 
        /// </summary>
        TDOLE_VIRTUAL = 6020,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOT_VIRTUAL constant. 
        /// </summary>
        TDOLE_NOT_VIRTUAL = 6030,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_FIELD_ONLY_FOR_VIRTUAL constant. 
        /// </summary>
        TDOLE_FIELD_ONLY_FOR_VIRTUAL = 6032,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_VIRTUAL_FIELD constant. 
        /// </summary>
        TDOLE_VIRTUAL_FIELD = 6040,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_PERMISSION constant. 
        /// </summary>
        TDOLE_E_PERMISSION = 6100,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_E_CHACHE constant. 
        /// </summary>
        TDOLE_E_CHACHE = 6700,

        /// <summary>
        /// The codes fall into groups by the kind of object involved, and each group starts at a
        /// multiple of 20 from 1200 to 1600. Inside a group, the values count up from the group's
        /// base.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// PARAM_E_WRONG_NUM constant. 
        /// </summary>
        PARAM_E_WRONG_NUM = 1200,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// PARAM_E_NOT_FOUND constant. 
        /// </summary>
        PARAM_E_NOT_FOUND = 1201,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// PARAM_E_INVALID constant. 
        /// </summary>
        PARAM_E_INVALID = 1202,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// LIST_E_EMPTY constant. 
        /// </summary>
        LIST_E_EMPTY = 1220,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// LIST_E_FILTER constant. 
        /// </summary>
        LIST_E_FILTER = 1221,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COL_E_NOT_FOUND constant. 
        /// </summary>
        COL_E_NOT_FOUND = 1240,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// BUG_E_NOT_FOUND constant. 
        /// </summary>
        BUG_E_NOT_FOUND = 1260,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// BUG_E_DELETE constant. 
        /// </summary>
        BUG_E_DELETE = 1261,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// BUG_E_CREATE constant. 
        /// </summary>
        BUG_E_CREATE = 1262,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TEST_E_NOT_FOUND constant. 
        /// </summary>
        TEST_E_NOT_FOUND = 1280,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TEST_E_CREATE constant. 
        /// </summary>
        TEST_E_CREATE = 1281,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TEST_E_DELETE constant. 
        /// </summary>
        TEST_E_DELETE = 1282,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TEST_E_COV_DELETE constant. 
        /// </summary>
        TEST_E_COV_DELETE = 1283,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TEST_E_REPOSITORY constant. 
        /// </summary>
        TEST_E_REPOSITORY = 1284,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TEST_E_TEMPLATE_TYPE constant. 
        /// </summary>
        TEST_E_TEMPLATE_TYPE = 1285,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_E_LINK_TEST_CIRCLUATION constant. 
        /// </summary>
        TDAPI_E_LINK_TEST_CIRCLUATION = 1287,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_NO_PERMISSION constant. 
        /// </summary>
        FIELD_E_NO_PERMISSION = 1300,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_SYS_FIELD constant. 
        /// </summary>
        FIELD_E_SYS_FIELD = 1301,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_NOT_ACTIVE constant. 
        /// </summary>
        FIELD_E_NOT_ACTIVE = 1302,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_IS_KEY constant. 
        /// </summary>
        FIELD_E_IS_KEY = 1303,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_NO_EDIT constant. 
        /// </summary>
        FIELD_E_NO_EDIT = 1304,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_VERIFIED constant. 
        /// </summary>
        FIELD_E_VERIFIED = 1305,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_TRANSITION constant. 
        /// </summary>
        FIELD_E_TRANSITION = 1306,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_E_REQUIRED constant. 
        /// </summary>
        FIELD_E_REQUIRED = 1307,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FIELD_INVALID constant. 
        /// </summary>
        FIELD_INVALID = 1308,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USER_E_NOT_FOUND constant. 
        /// </summary>
        USER_E_NOT_FOUND = 1320,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USER_E_CREATE constant. 
        /// </summary>
        USER_E_CREATE = 1321,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USER_E_DELETE constant. 
        /// </summary>
        USER_E_DELETE = 1322,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USER_E_IN_GROUP constant. 
        /// </summary>
        USER_E_IN_GROUP = 1323,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USER_E_NOT_IN_GROUP constant. 
        /// </summary>
        USER_E_NOT_IN_GROUP = 1324,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FILTER_E_NOVALUE constant. 
        /// </summary>
        FILTER_E_NOVALUE = 1340,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FILTER_E_INVALIDVALUE constant. 
        /// </summary>
        FILTER_E_INVALIDVALUE = 1341,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FILTER_E_INVALIDNAME constant. 
        /// </summary>
        FILTER_E_INVALIDNAME = 1342,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FILTER_S_DATE_COMPLEX constant. 
        /// </summary>
        FILTER_S_DATE_COMPLEX = 1343,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FILTER_S_LIST_BY_CODE constant. 
        /// </summary>
        FILTER_S_LIST_BY_CODE = 1344,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// FILTER_E_INVALIDPATH_ATTR constant. 
        /// </summary>
        FILTER_E_INVALIDPATH_ATTR = 1345,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_NOT_FOUND constant. 
        /// </summary>
        REQ_E_NOT_FOUND = 1360,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_INVALIDORDER constant. 
        /// </summary>
        REQ_E_INVALIDORDER = 1361,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_INVALIDFATHERID constant. 
        /// </summary>
        REQ_E_INVALIDFATHERID = 1362,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_INVALIDTYPE constant. 
        /// </summary>
        REQ_E_INVALIDTYPE = 1363,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_CREATE constant. 
        /// </summary>
        REQ_E_CREATE = 1364,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_INVALIDMODE constant. 
        /// </summary>
        REQ_E_INVALIDMODE = 1365,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// REQ_E_DELETE constant. 
        /// </summary>
        REQ_E_DELETE = 1366,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TESTSET_E_NOT_FOUND constant. 
        /// </summary>
        TESTSET_E_NOT_FOUND = 1380,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TESTSET_E_CREATE constant. 
        /// </summary>
        TESTSET_E_CREATE = 1381,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TESTSET_E_DELETE constant. 
        /// </summary>
        TESTSET_E_DELETE = 1382,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TESTSET_E_DELETE_DEFAULT constant. 
        /// </summary>
        TESTSET_E_DELETE_DEFAULT = 1383,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TSTEST_E_NOT_FOUND constant. 
        /// </summary>
        TSTEST_E_NOT_FOUND = 1400,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TSTEST_E_DELETE constant. 
        /// </summary>
        TSTEST_E_DELETE = 1401,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TSTEST_E_CREATE constant. 
        /// </summary>
        TSTEST_E_CREATE = 1402,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ITEM_E_NOT_FOUND constant. 
        /// </summary>
        ITEM_E_NOT_FOUND = 1420,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ITEM_E_NO_ADD constant. 
        /// </summary>
        ITEM_E_NO_ADD = 1421,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ITEM_E_NO_REMOVE constant. 
        /// </summary>
        ITEM_E_NO_REMOVE = 1422,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COND_E_NOT_FOUND constant. 
        /// </summary>
        COND_E_NOT_FOUND = 1440,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COND_E_CREATE constant. 
        /// </summary>
        COND_E_CREATE = 1441,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COND_E_INVALIDTYPE constant. 
        /// </summary>
        COND_E_INVALIDTYPE = 1442,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ATT_E_NOT_FOUND constant. 
        /// </summary>
        ATT_E_NOT_FOUND = 1460,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ATT_E_CREATE constant. 
        /// </summary>
        ATT_E_CREATE = 1461,

        /// <summary>
        /// 1462 is unnamed, so the attachment codes skip from 1461 to 1463.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ATT_E_INVALID_REQUEST constant. 
        /// </summary>
        ATT_E_INVALID_REQUEST = 1463,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ATT_E_RENAME constant. 
        /// </summary>
        ATT_E_RENAME = 1464,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// ATT_E_OBJECT_HAS_ATTACHMENT constant. 
        /// </summary>
        ATT_E_OBJECT_HAS_ATTACHMENT = 1465,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USERSGROUP_E_NOT_FOUND constant. 
        /// </summary>
        USERSGROUP_E_NOT_FOUND = 1480,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USERSGROUP_E_SYSTEM constant. 
        /// </summary>
        USERSGROUP_E_SYSTEM = 1481,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// USERSGROUP_E_CREATE constant. 
        /// </summary>
        USERSGROUP_E_CREATE = 1482,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// DESSTEP_E_NOT_FOUND constant. 
        /// </summary>
        DESSTEP_E_NOT_FOUND = 1500,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// DESSTEP_E_CREATE constant. 
        /// </summary>
        DESSTEP_E_CREATE = 1501,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// DESSTEP_E_DELETE constant. 
        /// </summary>
        DESSTEP_E_DELETE = 1502,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TREE_E_NOT_FOUND constant. 
        /// </summary>
        TREE_E_NOT_FOUND = 1520,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TREE_E_CREATE constant. 
        /// </summary>
        TREE_E_CREATE = 1521,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TREE_E_DELETE constant. 
        /// </summary>
        TREE_E_DELETE = 1522,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TREE_E_RENAME constant. 
        /// </summary>
        TREE_E_RENAME = 1523,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// RUN_E_NOT_FOUND constant. 
        /// </summary>
        RUN_E_NOT_FOUND = 1540,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// RUN_E_CREATE constant. 
        /// </summary>
        RUN_E_CREATE = 1541,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// RUN_E_DELETE constant. 
        /// </summary>
        RUN_E_DELETE = 1542,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// STEP_E_NOT_FOUND constant. 
        /// </summary>
        STEP_E_NOT_FOUND = 1560,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// STEP_E_CREATE constant. 
        /// </summary>
        STEP_E_CREATE = 1561,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// STEP_E_DELETE constant. 
        /// </summary>
        STEP_E_DELETE = 1562,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// STEP_E_COPY_STEPS_OF_RUN constant. 
        /// </summary>
        STEP_E_COPY_STEPS_OF_RUN = 1563,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_CANCEL constant. 
        /// </summary>
        EXSTORAGE_CANCEL = 1580,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_OCCIPIED constant. 
        /// </summary>
        EXSTORAGE_OCCIPIED = 1581,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_INVALID_FILTER constant. 
        /// </summary>
        EXSTORAGE_INVALID_FILTER = 1582,

        /// <summary>
        /// 1583 is unnamed, so the external-storage codes skip from 1582 to 1584.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_IO_OPERATION_DISABLED constant. 
        /// </summary>
        EXSTORAGE_IO_OPERATION_DISABLED = 1584,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_INVALID_PATH constant. 
        /// </summary>
        EXSTORAGE_INVALID_PATH = 1585,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_CANT_CREATE constant. 
        /// </summary>
        EXSTORAGE_CANT_CREATE = 1586,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_INTERNET constant. 
        /// </summary>
        EXSTORAGE_INTERNET = 1587,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_EMPTY_SERVER_PATH constant. 
        /// </summary>
        EXSTORAGE_EMPTY_SERVER_PATH = 1588,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_EMPTY_ClIENT_PATH constant. 
        /// </summary>
        EXSTORAGE_EMPTY_ClIENT_PATH = 1589,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_ERROR_SERVER_PATH constant. 
        /// </summary>
        EXSTORAGE_ERROR_SERVER_PATH = 1590,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EXSTORAGE_ERROR_PERMISSION constant. 
        /// </summary>
        EXSTORAGE_ERROR_PERMISSION = 1591,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// SERVER_NOT_CONNECTED constant. 
        /// </summary>
        SERVER_NOT_CONNECTED = 1600,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// HOST_E_DELETE constant. 
        /// </summary>
        HOST_E_DELETE = 1620,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// HOST_E_NOT_FOUND constant. 
        /// </summary>
        HOST_E_NOT_FOUND = 1621,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// HOSTGROUP_E_NOT_FOUND constant. 
        /// </summary>
        HOSTGROUP_E_NOT_FOUND = 1640,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// COPY_SUBJECT_E_TO_ITSELF constant. 
        /// </summary>
        COPY_SUBJECT_E_TO_ITSELF = 1660,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NODE_EXISTS constant. 
        /// </summary>
        TDOLE_NODE_EXISTS = 1661,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// GRAPH_DATA_EMPTY constant. 
        /// </summary>
        GRAPH_DATA_EMPTY = 1700,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// EVENT_ERR_DISABLE constant. 
        /// </summary>
        EVENT_ERR_DISABLE = 1800,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// MAILCONDITION_E_NOT_FOUND constant. 
        /// </summary>
        MAILCONDITION_E_NOT_FOUND = 1850,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDPARAM_NOT_FOUND constant. 
        /// </summary>
        TDPARAM_NOT_FOUND = 1900,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_DIFFERENT_UDFS constant. 
        /// </summary>
        TDOLE_DIFFERENT_UDFS = 1950,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// LINK_E_CREATE constant. 
        /// </summary>
        LINK_E_CREATE = 1970,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_E_LINK_EXISTS constant. 
        /// </summary>
        TDAPI_E_LINK_EXISTS = 1971,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDAPI_E_DEFECT_LINKED_TO_ITSELF constant. 
        /// </summary>
        TDAPI_E_DEFECT_LINKED_TO_ITSELF = 1972,

        /// <summary>
        /// This member's value, 1076, falls in the 1070s range near the top, but it is declared
        /// here. Search by value, not by position, when checking whether a code is already defined.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CAN_UPDATE_UDFS constant. 
        /// </summary>
        TDOLE_CAN_UPDATE_UDFS = 1076,

        /// <summary>
        /// 9001 stands alone between the 7000-range codes and the 10700 block.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_CORRUPTED_DATA_HIDING constant. 
        /// </summary>
        TDOLE_CORRUPTED_DATA_HIDING = 9001,

        /// <summary>
        /// The login-input codes start at 30001. These are the highest values in the enum, well
        /// inside the range of the int underlying type.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_NOT_LOGGED_IN constant. 
        /// </summary>
        TDOLE_NOT_LOGGED_IN = 30001,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LOGIN_INPUT_PROPERTY_DOES_NOT_EXIST constant. 
        /// </summary>
        TDOLE_LOGIN_INPUT_PROPERTY_DOES_NOT_EXIST = 30002,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LOGIN_INPUT_VALUE_EXCEED_MAX_LENGTH constant. 
        /// </summary>
        TDOLE_LOGIN_INPUT_VALUE_EXCEED_MAX_LENGTH = 30003,

        [System.Runtime.InteropServices.TypeLibVar((System.Int16)21)]
        /// <summary>
        /// TDOLE_LOGIN_INPUT_MANDATORY_PROPERTY_MISSING constant. 
        /// </summary>
        TDOLE_LOGIN_INPUT_MANDATORY_PROPERTY_MISSING = 30004,
    }
}
