/*
 * Declares the managed COM interop view of an application object and the receiver for its events.
 * ApplicationClass has no method bodies of its own: each extern method is routed by the runtime to
 * the COM object bound through the class's ComImport ID, and the MarshalAs attributes fix how
 * strings (BSTR), variants and interface pointers cross over. OpenProject, DisplayLogon,
 * DisplayLogon2 and RsLogin each return a Project interface, while the close and lock methods name
 * a project by a value paired with a lookup enum. Events coming in through the __Application
 * source interface reach __Application_SinkHelper.Action, which passes them to the delegate stored
 * in it.
 */
namespace ReqPro40
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using System.Runtime.InteropServices.ComTypes;
   
   
   #region ApplicationClass
   /// <summary>
   /// Because of ComImport and this Guid, `new ApplicationClass()` makes the runtime create the COM
   /// object registered under that class ID. FCanCreate marks the class as creatable, and
   /// ComSourceInterfaces names __Application as the outgoing interface behind the
   /// __Application_Event events.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [ComImport()]
   [Guid("A9307E52-1C52-44D4-9FEF-8494A403FF46")]
   [ComSourceInterfaces(typeof(__Application))]
   [TypeLibType(TypeLibTypeFlags.FCanCreate)]
   public class ApplicationClass : _Application, Application, __Application_Event {
       
       /// <summary>
       /// Both version strings go by ref as in/out BSTRs, so the COM side may overwrite the
       /// caller's variables and callers must pass variables, not literals. The result comes back
       /// as a VARIANT unboxed to object, so its runtime type is set by the COM side.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809392)]
       [return: MarshalAs(UnmanagedType.Struct)]
       public virtual extern object CompareVersionNumber(
           [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sNumber1, 
           [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sNumber2);
       
       /// <summary>
       /// All three arguments are optional VARIANTs, and the result is a VARIANT returned as
       /// object.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809393)]
       [return: MarshalAs(UnmanagedType.Struct)]
       public virtual extern object Command(
           [MarshalAs(UnmanagedType.Struct)] [In] [Optional] object vOne, 
           [MarshalAs(UnmanagedType.Struct)] [In] [Optional] object vTwo, 
           [MarshalAs(UnmanagedType.Struct)] [In] [Optional] object vThree);
       
       /// <summary>
       /// FHidden only hides this from type-library browsers; it is still callable. Every path and
       /// credential goes over as an input-only BSTR, and the project comes back as an interface
       /// pointer wrapped in Project.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1610809394)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern Project RsLogin(
              [MarshalAs(UnmanagedType.BStr)] [In] string sCallerID, 
              [MarshalAs(UnmanagedType.BStr)] [In] string sDataStorePath, 
              [MarshalAs(UnmanagedType.BStr)] [In] string sProjectName, 
              [MarshalAs(UnmanagedType.BStr)] [In] string sUID, 
              [MarshalAs(UnmanagedType.BStr)] [In] string sPWD, 
              [In] bool bAutoCreate, 
              [In] bool bNoGui, 
              [MarshalAs(UnmanagedType.BStr)] [In] string sExtraData);
       
       /// <summary>
       /// eOpenProjOptionType defaults to eOpenProjOpt_RQSFile and is paired with
       /// vOpenProjOptionValue. An omitted eFlags is passed as zero. The related-project option
       /// defaults to ConnectAsSpecified, while DisplayLogon2 defaults the same kind of option to
       /// ConnectNone.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809395)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern Project OpenProject(
              [MarshalAs(UnmanagedType.Struct)] [In] object vOpenProjOptionValue, 
              [In] [Optional] [DefaultParameterValue(enumOpenProjectOptions.eOpenProjOpt_RQSFile)] enumOpenProjectOptions eOpenProjOptionType, 
              [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sUID, 
              [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sPWD, 
              [In] [Optional] enumProjectFlags eFlags, 
              [In] enumRelatedProjectOptions eRelatedProjOptionType = enumRelatedProjectOptions.eRelatedProjOption_ConnectAsSpecified);
       
       /// <summary>
       /// Uses the same value/option pair as OpenProject with the same RQSFile default, but returns
       /// a Properties interface rather than a Project.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809396)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern Properties OpenProjectProperties(
              [MarshalAs(UnmanagedType.Struct)] [In] object vOpenProjOptionValue, 
              [In] enumOpenProjectOptions eOpenProjOptionType = enumOpenProjectOptions.eOpenProjOpt_RQSFile);
       
       /// <summary>
       /// Here the lookup type defaults to eProjLookup_SequenceKey. The lock methods below mark the
       /// lookup type only as Optional with no default value, so when it is omitted there, zero is
       /// passed instead.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809397)]
       public virtual extern void CloseProject(
           [MarshalAs(UnmanagedType.Struct)] [In] object vProjLookupValue, 
           [In] enumProjectLookups eProjLookuptype = enumProjectLookups.eProjLookup_SequenceKey);
       
       /// <summary>
       /// Returns a BSTR. UnlockProject and get_IsValidLock each take a GUID string together with
       /// the same project lookup pair.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809400)]
       [return: MarshalAs(UnmanagedType.BStr)]
       public virtual extern string LockProject(
           [MarshalAs(UnmanagedType.Struct)] [In] object vProjLookupValue, 
           [In] [Optional] enumProjectLookups eProjLookuptype);
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809401)]
       public virtual extern void UnlockProject(
           [MarshalAs(UnmanagedType.BStr)] [In] string sGUID, 
           [MarshalAs(UnmanagedType.Struct)] [In] object vProjLookupValue, 
           [In] [Optional] enumProjectLookups eProjLookuptype);
       
       /// <summary>
       /// The get_ prefix and SpecialName make this the getter of a parameterized property. It is
       /// exposed here as an ordinary method, so callers pass the GUID and lookup arguments
       /// directly.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027108)]
       public virtual extern bool get_IsValidLock(
           [MarshalAs(UnmanagedType.BStr)] [In] string sGUID, 
           [MarshalAs(UnmanagedType.Struct)] [In] object vProjLookupValue, 
           [In] [Optional] enumProjectLookups eProjLookuptype);
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027106)]
       public virtual extern bool get_IsProjectLocked(
           [MarshalAs(UnmanagedType.Struct)] [In] object vProjLookupValue, 
           [In] [Optional] enumProjectLookups eProjLookuptype);
       
       /// <summary>
       /// The count is a 32-bit int, and the project is located by the same lookup pair as the lock
       /// methods.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027103)]
       public virtual extern int get_ProjectLockCount(
           [MarshalAs(UnmanagedType.Struct)] [In] object vProjLookupValue, 
           [In] [Optional] enumProjectLookups eProjLookuptype);
       
       /// <summary>
       /// When the lookup type is omitted, the lookup value is paired with eCatLookup_Name.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027099)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern CatalogItem get_PersonalCatalogItem(
              [MarshalAs(UnmanagedType.Struct)] [In] object vCatLookupValue, 
              [In] enumCatalogLookups eCatLookupType = enumCatalogLookups.eCatLookup_Name);
       
       /// <summary>
       /// When the lookup type is omitted, the lookup value is paired with
       /// eCustomTypeLookup_ProgID.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027097)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern CustomType get_CustomType(
              [MarshalAs(UnmanagedType.Struct)] [In] object vCustomTypeLookupValue, 
              [In] enumCustomTypeLookups eCustomLookupType = enumCustomTypeLookups.eCustomTypeLookup_ProgID);
       
       /// <summary>
       /// Shares its DispId with set_UID, so the two form the get and put halves of one COM
       /// property.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027094)]
       [return: MarshalAs(UnmanagedType.BStr)]
       public virtual extern string get_UID();
       
       /// <summary>
       /// The new UID is passed by ref as an in/out BSTR, so the caller's variable may come back
       /// changed.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027094)]
       public virtual extern void set_UID(
           [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sUID);
       
       /// <summary>
       /// Takes six event arguments. The sink's Action callback receives seven, with an extra
       /// sExtraData string at the end.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809408)]
       public virtual extern void PublishAction(
           [In] enumEventTypes eEventType, 
           [In] enumInterfaceIdentifiers eObjectType, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sGUID, 
           [MarshalAs(UnmanagedType.Struct)] [In] object vEventData, 
           [In] enumEventDataTypes eEventDataType, 
           [In] enumEventSubTypes eEventSubType);
       
       /// <summary>
       /// Getter of a hidden property that is marshaled as a raw IDispatch pointer. It shares
       /// DispId 1745027087 with set_ReqProGUIApplication.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [DispId(1745027087)]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [return: MarshalAs(UnmanagedType.IDispatch)]
       public virtual extern object get_ReqProGUIApplication();
       
       /// <summary>
       /// The object goes by ref as IDispatch, so the caller's reference may be replaced when the
       /// call returns.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [SpecialName]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       [DispId(1745027087)]
       public virtual extern void set_ReqProGUIApplication(
           [MarshalAs(UnmanagedType.IDispatch)] [In] [Out] ref object oGUIApplication);
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809410)]
       public virtual extern void CloseServer();
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809411)]
       public virtual extern void ExtendedHelp(
           [MarshalAs(UnmanagedType.BStr)] [In] string sProduct, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sSubTool, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sItem, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sOperation, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sQuery);
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809416)]
       [TypeLibFunc(TypeLibFuncFlags.FHidden)]
       public virtual extern void CreditsSpoken();
       
       /// <summary>
       /// The path goes by ref as an in/out BSTR, and the users come back wrapped in a Properties
       /// interface.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809441)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern Properties GetCurrentProjectUsers([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sRQSPath);
       
       /// <summary>
       /// lHwnd, lTop and lLeft are 32-bit ints, and any of them omitted is passed as zero. Unlike
       /// DisplayLogon2, this has no related-project option.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809462)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern Project DisplayLogon(
              [MarshalAs(UnmanagedType.Struct)] [In] object vOpenProjOptionValue, 
              [In] [Optional] [DefaultParameterValue(enumOpenProjectOptions.eOpenProjOpt_RQSFile)] enumOpenProjectOptions eOpenProjOptionType, 
              [In] [Optional] enumProjectFlags eFlags, 
              [In] [Optional] int lHwnd, 
              [In] [Optional] int lTop, 
              [In] [Optional] int lLeft);
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809483)]
       [return: MarshalAs(UnmanagedType.Interface)]
       public virtual extern Project DisplayLogon2(
              [MarshalAs(UnmanagedType.Struct)] [In] object vOpenProjOptionValue, 
              [In] [Optional] [DefaultParameterValue(enumOpenProjectOptions.eOpenProjOpt_RQSFile)] enumOpenProjectOptions eOpenProjOptionType, 
              [In] [Optional] enumProjectFlags eFlags, 
              [In] [Optional] int lHwnd, 
              [In] [Optional] int lTop, 
              [In] [Optional] int lLeft, 
              [In] enumRelatedProjectOptions eRelatedProjOption = enumRelatedProjectOptions.eRelatedProjOption_ConnectNone);
       
       /// <summary>
       /// All three inputs are marshaled in only, and the COM side's answer comes back as the bool
       /// result.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809498)]
       public virtual extern bool ConfigureLicenseCheckout(
           [MarshalAs(UnmanagedType.BStr)] [In] string sUID, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sHostname, 
           [In] bool bAllowNodeLocked);
       
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809499)]
       public virtual extern bool PingLicenseServer();
       
       /// <summary>
       /// The database credential, schema, DSN and alias strings are optional. bCreateDirectory
       /// defaults to true when it is not given.
       /// </summary>
       [MethodImpl(MethodImplOptions.InternalCall)]
       [DispId(1610809500)]
       public virtual extern void CreateProject(
           [MarshalAs(UnmanagedType.BStr)] [In] string sPath, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sName, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sDescription, 
           [MarshalAs(UnmanagedType.BStr)] [In] string sTemplateName, 
           [In] enumDatabaseTypes eDatabaseType, 
           [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sDatabaseUID, 
           [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sDatabasePwd, 
           [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sSchema, 
           [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sDSN, 
           [MarshalAs(UnmanagedType.BStr)] [In] [Optional] string sAlias, 
           [In] bool bCreateDirectory = true);
   }
   #endregion
   
   #region __Application_SinkHelper
   [ClassInterface(ClassInterfaceType.None)]
   public sealed class __Application_SinkHelper : __Application {
       /// <summary>
       /// Starts out null. Action checks it before every call, so any event that arrives while it
       /// is unset is dropped.
       /// </summary>
       public __Application_ActionEventHandler m_ActionDelegate = null;
       
       public int m_dwCookie = 0;
       
       /// <summary>
       /// The constructor is internal, so only code in this assembly can create sinks.
       /// </summary>
       internal __Application_SinkHelper() {
       }
       
       /// <summary>
       /// Called from COM with the event's seven arguments, which are passed on unchanged to the
       /// stored delegate.
       /// </summary>
       public void Action(
           enumEventTypes eEventType, 
           enumInterfaceIdentifiers eObjectType, 
           string sGUID, 
           object vEventData, 
           enumEventDataTypes eEventDataType, 
           enumEventSubTypes eEventSubType, 
           string sExtraData) {
           // Without this check, an event arriving before a handler is assigned would throw
           // NullReferenceException from inside the COM callback.
           if ((this.m_ActionDelegate != null)) {
               this.m_ActionDelegate(eEventType, eObjectType, sGUID, vEventData, eEventDataType, eEventSubType, sExtraData);
               return;
           }
       }
   }
   #endregion
}
