namespace TDAPIOLELib
{
    
    
    /// <summary>
    /// Describes the type of sorting applied to a list of test sets or a test set folder.
    ///           
    /// </summary>
    public enum tagTDAPI_EUM_ORDER
    {
        
        /// <summary>
        /// Sorting is disabled, when this is value is set by the user.
        ///             
        ///             This constant is also the delimiter.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_LAST_ORDER = -4,
    }
    
    /// <summary>
    /// Describes the events on which the execution event is triggered.
    ///             
    /// </summary>
    public enum tagTDAPI_EXECUTIONEVENT
    {
        
        /// <summary>
        /// The event is triggered if a product test fails.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENT_TESTFAIL = 1,
        
        /// <summary>
        /// The event is triggered when a test-set execution finishes.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENT_TESTSETFINISH = 2,
        
        /// <summary>
        /// The event is triggered if the BPT Designer Control failed to start.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENT_ENVIRONMENTFAIL = 3,
        
        /// <summary>
        /// The event is triggered when a test run has exceeded its maximum execution time as defined 
        ///       in the  <see cref="F:TDAPIOLELib.tagTDCONST.RUN_TIMEOUT"/>field.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENT_RUNTIMEDOUT = 4,
        
        /// <summary>
        /// The event is triggered when launch the run Manually.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENT_MANUAL_LAUNCH = 5,
    }
    
    /// <summary>
    /// Indicate the type of action that should be taken when an execution event is trigger.
    ///             
    /// </summary>
    public enum tagTDAPI_EXECUTIONEVENTACTION
    {
        
        /// <summary>
        /// The default action as defined internally.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENTACTION_DEFAULT = 0,
        
        /// <summary>
        /// No action should be taken if an event is triggered.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENTACTION_DONOTHING = 1,
        
        /// <summary>
        /// The run should stop immediately if an event is triggered.
        ///             
        ///             
        ///          This option is not available when the event is set to <see cref="F:TDAPIOLELib.tagTDAPI_EXECUTIONEVENT.EXECEVENT_TESTSETFINISH"/>.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENTACTION_STOP = 2,
        
        /// <summary>
        /// The system should restart when an event is triggered.
        ///             
        ///             
        ///          This option is not available when the event is set to <see cref="F:TDAPIOLELib.tagTDAPI_EXECUTIONEVENT.EXECEVENT_TESTSETFINISH"/>.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENTACTION_RESTART = 3,
    }
    
    /// <summary>
    /// Describes object this event action applies to. The event action can apply to the actual run or to the test 
    ///       set.
    ///             
    /// </summary>
    public enum tagTDAPI_EXECUTIONEVENTACTIONTARGET
    {
        
        /// <summary>
        /// The action is applied to the test run.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENTACTIONTARGET_TEST = 1,
        
        /// <summary>
        /// The action is applied to the entire test-set run.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        EXECEVENTACTIONTARGET_TESTSET = 2,
    }
    
    /// <summary>
    /// Describes the source you want the user to delete from. 
    ///             
    ///             Local is the folder position
    ///             Remote is the server's corresponding file position.
    ///             
    /// </summary>
    public enum tagTDAPI_EXSTOR_DELMODE
    {
        
        /// <summary>
        /// Delete the local file.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_DELETE_LOCAL = 1,
        
        /// <summary>
        /// Delete the remote file
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_DELETE_REMOTE = 2,
    }
    
    /// <summary>
    /// Distinguishes between folder and file
    ///             
    /// </summary>
    public enum tagTDAPI_FDATA_TYPE
    {
        
        /// <summary>
        /// The value is a folder
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_FOLDER = 0,
        
        /// <summary>
        /// The value is a file
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_FILE = 1,
    }
    
    /// <summary>
    /// The fetch level can be defined as <see cref="F:TDAPIOLELib.tagTDAPI_FETCH_LEVEL.TDOLE_FIRST_LEVEL"/>, <see cref="F:TDAPIOLELib.tagTDAPI_FETCH_LEVEL.TDOLE_SECOND_LEVEL"/> or <see cref="F:TDAPIOLELib.tagTDAPI_FETCH_LEVEL.TDOLE_THIRD_LEVEL"/>. These are the three main levels of a tree.
    ///             
    /// 
    /// A tree that has three levels is shown in the image below: TDOLE_FIRST_LEVEL is the top (yellow) 
    /// node, TDOLE_SECOND_LEVEL is the purple node and TDOLE_THIRD_LEVEL is the blue one
    ///   
    /// 
    /// A tree that has two levels is shown in the image below: TDOLE_FIRST_LEVEL is the top (yellow) node 
    /// and TDOLE_SECOND_LEVEL is the blue node
    /// 
    /// In both examples, the green colored are the file nodes.
    ///   
    /// 
    /// A tree that has one level is shown in the image below: TDOLE_FIRST_LEVEL is the (purple) node, 
    /// the black colored nodes are the file nodes.
    /// 
    /// 
    /// In all the above examples, the TDOLE_FIRST_LEVEL may may be a file node depends on 
    ///      whether user
    /// or system defines it as a root.
    ///             
    /// </summary>
    public enum tagTDAPI_FETCH_LEVEL
    {
        
        /// <summary>
        /// The top level.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_FIRST_LEVEL = 0,
        
        /// <summary>
        /// The level under <see cref="F:TDAPIOLELib.tagTDAPI_FETCH_LEVEL.TDOLE_FIRST_LEVEL"/>.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_SECOND_LEVEL = 1,
        
        /// <summary>
        /// The level under <see cref="F:TDAPIOLELib.tagTDAPI_FETCH_LEVEL.TDOLE_SECOND_LEVEL"/>.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_THIRD_LEVEL = 2,
    }
    
    /// <summary>
    /// Specifies whether sorting is ascending or descending. 
    ///             
    /// </summary>
    public enum tagTDAPI_FILTERORDER
    {
        
        /// <summary>
        /// Sort fetched records in ascending order.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_ASCENDING = 0,
        
        /// <summary>
        /// Sort fetched records in descending order.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_DESCENDING = 1,
    }
    
    /// <summary>
    /// Defines settings for user permissions to modify a not owned record,
    ///             
    /// </summary>
    public enum tagTDAPI_GRANT_MODIFY
    {
        
        /// <summary>
        /// Permit modifying.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRANT_MODIFY_PERMIT = 0,
        
        /// <summary>
        /// Deny modifying.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRANT_MODIFY_DENY = 1,
        
        /// <summary>
        /// Permit modifying to owner only.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRANT_MODIFY_BY_OWNER_ONLY = 2,
    }
    
    /// <summary>
    /// Describes the type of graphs created in the GetGraph function.
    ///             
    /// 
    /// See the image below for all possible values.
    ///             
    /// </summary>
    public enum tagTDAPI_GRAPH_TYPE
    {
        
        /// <summary>
        /// A summary of either defects by status or defects by severity, selected by the 
        ///        calling application.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRAPH_SUMMARY = 0,
        
        /// <summary>
        /// The length of time defects remain in each status.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRAPH_AGE = 1,
        
        /// <summary>
        /// A comparison of a project's planned progress versus actual progress.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRAPH_PROGRESS = 2,
        
        /// <summary>
        /// The number of defects reported and fixed over a period of time.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        GRAPH_TREND = 3,
    }
    
    /// <summary>
    /// Describes options for License usage,
    ///             
    /// </summary>
    public enum tagTDAPI_LICENSE
    {
        
        /// <summary>  Indicates whether defect's module is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_DEFECT = 1,
        
        /// <summary>  Indicates whether test's module is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_TEST_LAB = 2,
        
        /// <summary>  Indicates whether requirement's module is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_REQUIREMENT = 3,
        
        /// <summary>  Indicates whether OTA is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_OTA_CLIENT = 4,
        
        /// <summary>  Indicates whether collaboration's module is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_COLLABORATION = 6,
        
        /// <summary>  Indicates whether dashboard's module is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_DASHBOARD = 12,
        
        /// <summary>  Indicates whether components' module is available.  **/</summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        LIC_COMPONENTS = 13,
    }
    
    /// <summary>
    /// Describes module types in Quality Center.
    ///             
    /// </summary>
    public enum tagTDAPI_MODULE
    {
        
        /// <summary>
        /// The defects module.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_DEFECT = 0,
        
        /// <summary>
        /// The test-plan module.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_TEST_PLANNING = 1,
        
        /// <summary>
        /// Executable test.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_TEST_EXECUTION = 2,
        
        /// <summary>
        /// The requirements module.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_REQUIREMENT = 3,
        
        /// <summary>
        /// The collaboration module.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_COLLABORATION = 4,
        
        /// <summary>
        /// The dashboard module.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_DASHBOARD = 5,
        
        /// <summary>
        /// The test components module.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        MODULE_COMPONENTS = 6,
    }
    
    /// <summary>
    /// User permission for the tree element.
    ///             
    /// </summary>
    public enum tagTDAPI_NODEATTRIBUTE
    {
        
        /// <summary>
        /// Node is taken from the System-defined tree. It cannot be called to support any permission else.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_NODE_SYSTEM = 0,
        
        /// <summary>
        /// Not in use currently.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_NODE_READONLY = 1,
        
        /// <summary>
        /// The user can change the node (for example, rename or remove it.)
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_NODE_CHANGEABLE = 2,
        
        /// <summary>
        /// The user have full permission on this node as administrator.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_NODE_FULLACCESS = 3,
    }
    
    /// <summary>
    /// Describes whether parameter values are passed into the  BPT Designer Control (INPUT parameters) or are returned from BPT Designer Control (OUTPUT parameters).
    /// 
    /// This interface is relevant only for script test components.
    ///             
    /// </summary>
    public enum tagTDAPI_PARAM_IN_OUT_TYPE
    {
        
        /// <summary>
        /// The parameter type is not defined.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        PARAM_INOUT_UNDEFINED = 0,
        
        /// <summary>
        /// Input parameter.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        PARAM_IN = 1,
        
        /// <summary>
        /// Output parameter,
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        PARAM_OUT = 2,
    }
    
    /// <summary>
    /// This is a value that can be passed to methods that expect a position in a collection of test
    ///       sets.
    ///             
    /// </summary>
    public enum tagTDAPI_POS_ORDER
    {
        
        /// <summary>
        /// The test set is added to the bottom of the list. The value is equal to <see cref="F:TDAPIOLELib.tagTDAPI_EUM_ORDER.TDOLE_LAST_ORDER"/>.
        ///             
        ///             
        ///          Note that this option must be enabled in the configuration settings. For more information 
        ///       see the TDConnection.AdminExecSetOrderCountDefinition Method.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDPOSITION_LAST = -4,
    }
    
    /// <summary>
    /// The unit for which to check for inactive runs:
    /// 
    /// 
    /// 
    /// <see cref="F:TDAPIOLELib.tagTDAPI_PURGE_RUNS.TDDAY_PURGE"/> - The number of days to check for run inactivity. 
    ///             The default value is 30.
    ///             
    /// 
    /// 
    /// <see cref="F:TDAPIOLELib.tagTDAPI_PURGE_RUNS.TDWEEK_PURGE"/> - The number of weeks to check for run inactivity. 
    ///             The default value is 4.
    ///             
    /// 
    /// 
    /// <see cref="F:TDAPIOLELib.tagTDAPI_PURGE_RUNS.TDMONTH_PURGE"/> - The number of months to check for run inactivity. 
    ///             The default value is 1.
    ///             
    /// 
    /// 
    /// <see cref="F:TDAPIOLELib.tagTDAPI_PURGE_RUNS.TDYEAR_PURGE"/> - The number of years to check for run inactivity. 
    ///             The default value is 1.
    ///             
    /// 
    /// 
    /// <see cref="F:TDAPIOLELib.tagTDAPI_PURGE_RUNS.TDDATE_PURGE"/> - A particular date from which to check for run inactivity.
    ///             The value parameter in the PurgeRuns function must be expressed as YYYYMMDD 
    ///             (for example 20031112).
    /// 
    ///             
    /// </summary>
    public enum tagTDAPI_PURGE_RUNS
    {
        
        /// <summary>
        /// Check for run inactivity over a number of days.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDDAY_PURGE = 1,
        
        /// <summary>
        /// Check for run inactivity over a number of weeks.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDWEEK_PURGE = 2,
        
        /// <summary>
        /// Check for run inactivity over a number of months.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMONTH_PURGE = 3,
        
        /// <summary>
        /// Check for run inactivity over a number of years.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDYEAR_PURGE = 4,
        
        /// <summary>
        /// Check for run inactivity since a particular date.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDDATE_PURGE = 5,
    }
    
    /// <summary>
    /// Defines all modes possible in the reconcilation tool.
    ///             
    /// </summary>
    public enum tagTDAPI_REQMODE
    {
        
        /// <summary>
        /// Identify orphan requirements using Find All.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDREQMODE_REC = 1,
        
        /// <summary>
        /// Identifies orphan requirements using Smart Search.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDREQMODE_SMART = 2,
        
        /// <summary>
        ///  Removes all orphan requirements from the Recon and RM Project.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDREQMODE_REM_REM_ALL = 4,
        
        /// <summary>
        ///  Searches for requirements that begin with the name in the Find What box.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDREQMODE_FIND_START_WITH = 8,
        
        /// <summary>
        ///  Searches for requirements whose name is identical to the contents of Find What box.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDREQMODE_FIND_EXACT = 16,
        
        /// <summary>
        ///  Searches for requirements that contain the contents of Find What box in their names.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDREQMODE_FIND_ANYWHERE = 32,
    }
    
    /// <summary>
    /// Describes the root's subject relationship. The root is either the actual root node, or the 
    ///       (sub)root that's taken into account.
    ///             
    /// </summary>
    /// <note type="note">The root node name of Test Plan, Requirements and Versions module in Quality 
    ///       Center is "Subject".</note>
    ///             
    public enum tagTDAPI_ROOTLIST
    {
        
        /// <summary>
        /// Perform the selected method on all requirements.
        ///             
        /// 
        /// Paths can be:
        ///             
        /// 
        /// 
        /// 
        /// \ (TECHNOLOGY):
        ///             
        /// 
        /// The root is the actual node and all the requirements are below this node.
        ///             
        /// 
        /// 
        /// 
        /// Subject\ (SYSTEM):
        ///             
        /// 
        /// The (sub)root of the tree is taken. This path may exist as a folder in the tree. If the path 
        ///       that is provided doesn't exist, it will be created. All requirements are below this node.
        ///             
        /// 
        /// 
        /// 
        /// plan path\ (USER):
        ///             
        /// 
        /// This path, if it exists, should contain the value test-plan, for example "hello1\Subject\system\version2\versions
        ///       folder" Unlike the two cases above, this folder will not be created if it doesn't exist.
        ///          All requirements in the Requirements module are below this node.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_ALL = 0,
        
        /// <summary>
        /// The combination of a (sub)root node that falls under the SYSTEM relationship, and a folder or list of 
        ///       folders that fall under the USER relationship.
        ///       For Example: "?\Subject\Sorts" and "Hello\folder1\sort*.*"
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_SUBJECT = 1,
        
        /// <summary>
        /// Perform the selected method only. This option is for users who don't belong to any group and 
        ///       don't have a password.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_NOT_SUBJECT = 2,
    }

    /// <summary>
    /// Describes whether to configure the run sources to parameters on the run or on the 
    ///       pre-run of the test.
    ///             
    /// </summary>
    public enum tagTDAPI_RUN_PARAM_MODE
    {
        
        /// <summary>
        /// Configure run source parameters to parameters on the pre-run of the test.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        PARAM_SOURCE_PRE_RUN = 1,
        
        /// <summary>
        /// Configure run source parameters to parameters on the run.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        PARAM_SOURCE_STEPS = 2,
    }

    /// <summary>
    /// Describes a specific behavior for an  OTA method.
    ///             
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public enum tagTDAPI_SETTINGS
    {
        
        /// <summary>
        /// Specifies the time in minutes between runs that is counted toward load-balancing.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDAPI_STARTVIRTUAL_VALUE = -10,
    }
    
    /// <summary>
    /// Determines what type of units are to be covered in the test
    ///             
    /// 
    /// Can be defined as <see cref="F:TDAPIOLELib.tagTDAPI_SKIP.TDOLE_SKIP_DAYS"/>, <see cref="F:TDAPIOLELib.tagTDAPI_SKIP.TDOLE_SKIP_WEEKS"/>, <see cref="F:TDAPIOLELib.tagTDAPI_SKIP.TDOLE_SKIP_MONTHS"/> or <see cref="F:TDAPIOLELib.tagTDAPI_SKIP.TDOLE_SKIP_YEARS"/>
    ///             
    /// </summary>
    public enum tagTDAPI_SKIP
    {
        
        /// <summary>
        /// Skip days.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_SKIP_DAYS = 0,
        
        /// <summary>
        /// Skip weeks.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_SKIP_WEEKS = 1,
        
        /// <summary>
        /// Skip months.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_SKIP_MONTHS = 2,
        
        /// <summary>
        /// Skip years.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_SKIP_YEARS = 3,
    }
    
    /// <summary>
    /// Indicates the test step's mode.
    ///             
    /// </summary>
    public enum tagTDAPI_STEP_CREATE
    {
        
        /// <summary>
        /// Add a new step to the test
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_STEP_CREATE = 0,
        
        /// <summary>
        /// Update a step.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_STEP_UPDATE = 2,
    }
    
    /// <summary>
    /// Indicates how to access the parameters of a test step:
    /// 
    /// 
    /// 
    /// 
    /// 
    /// 
    /// 
    /// 
    /// The possible strings for test step parameter sources are:
    ///             
    /// 
    /// 
    /// 
    /// STEP_PARAM_PREDEF = 1
    ///             
    /// 
    /// 
    /// 
    /// STEP_PARAM_NULL = 2
    ///             
    /// 
    /// 
    /// 
    /// STEP_PARAM_VALUE = 3
    ///             
    /// 
    /// 
    /// 
    /// STEP_PARAM_BASE = 4
    ///             
    /// </summary>
    public enum tagTDAPI_STEP_PARAM_TYPE
    {
        
        /// <summary>
        /// Take a predefined value.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        STEP_PARAM_PREDEF = 1,
        
        /// <summary>
        /// Take a null value.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        STEP_PARAM_NULL = 2,
        
        /// <summary>
        /// Take the value of the step parameter.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        STEP_PARAM_VALUE = 3,
        
        /// <summary>
        /// Take the value of the test parameter..
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        STEP_PARAM_BASE = 4,
    }
    
    /// <summary>
    /// Describes the types of trees.
    ///             
    /// </summary>
    public enum tagTDAPI_TREETYPE
    {
        
        /// <summary>
        /// Single tree structure. This option was used in previous versions of Quality Center. It 
        ///       contains a single node with values as children. 
        /// 
        /// 
        /// Example: The root node is "sion" with three children:
        ///             sion0, sion1, and sion2. The list k contains only the root node: sion. 
        /// 
        /// The existing methods do not support this structure.
        ///             
        /// 
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_LEAF_TYPE = 0,
        
        /// <summary>
        /// Multiple tree structure. A list that contains multiple nodes. Each node can have multiple 
        ///       children. 
        /// 
        /// Example: The root node is "defects" which has three children: Data, HIGH, and LOW. The list 
        ///       type contains six nodes: defects, Data, HIGH (the child of Data node), LOW (the child 
        ///       of Data node), Other, and ?. 
        /// 
        /// 
        /// This option was introduced in Quality Center version 5.01.
        ///             
        /// 
        /// 
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_LIST_TYPE = 1,
        
        /// <summary>
        /// Hierarchical tree structure, The values are stored off-nodes. This setting is used for types of trees 
        ///       that are read from Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDOLE_TREE_TYPE = 2,
    }
    
    /// <summary>
    /// Describes  OTA products.
    ///             
    /// </summary>
    public enum tagTDLICENSE_CLIENT
    {
        
        /// <summary>
        /// The Defects module as defined in Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDLICENSE_BUG = 1,
        
        /// <summary>
        /// The Test Lab module as defined in Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDLICENSE_LAB = 2,
        
        /// <summary>
        /// The Requirement module as defined in Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDLICENSE_REQ = 4,
        
        /// <summary>
        /// The Collaboration module as defined in Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDLICENSE_COLLAB = 32,
        
        /// <summary>
        /// The Dashboard module as defined in Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDLICENSE_DASHBOARD = 2048,
        
        /// <summary>
        /// The Test Components module as defined in Quality Center.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDLICENSE_COMPONENTS = 4096,
    }
    
    /// <summary>
    /// Determines the type of flags that can be passed to the mail sent from Quality Center.
    ///             
    /// </summary>
    public enum tagTDMAIL_FLAGS
    {
        
        /// <summary>
        /// Attach the attachments.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_ATTACHMENT = 1,
        
        /// <summary>
        /// Attach the history.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_HISTORY = 2,
        
        /// <summary>
        /// Include the steps and descriptions. 
        /// Currently not supported.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_TEXT = 4,
        
        /// <summary>
        /// Include step descriptions.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_DES_STEP = 8,
        
        /// <summary>
        /// Include test description.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_COVER_TEST = 16,
        
        /// <summary>
        /// Flag indicating whenever we should send one mail to all users or one mail per recipient.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_SINGLEMAIL = 32,
        
        /// <summary>
        /// Flag indicating whether to use comment field as body of the message.
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        TDMAIL_COMMENT_AS_BODY = 64,
    }
    
    /// <summary>
    /// Describes the options that are associated with UnitTest.
    ///             
    /// </summary>
    public enum tagUNITTEST_OPTIONS
    {
        
        /// <summary>
        /// Disables UnitTest. (test is not running in record mode)
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        UNIT_TEST_DISABLE = -1,
        
        /// <summary>
        /// Execution mode  (test is running in execute mode),
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        UNIT_TEST_EXECUTE = 0,
        
        /// <summary>
        /// Record mode (run test in record mode),
        ///             
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(((short)(21)))]
        UNIT_TEST_RECORD = 1,
    }
}
