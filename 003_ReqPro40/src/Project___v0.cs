/*
 * Exposes a COM project object to .NET as a dual interface: the runtime supplies every body and
 * forwards each call to the COM object behind the runtime callable wrapper. Early-bound calls go
 * by vtable slot in declaration order, while late-bound callers reach the same members by the
 * DispId each one carries; a getter and setter that share one DispId form a single dispatch
 * member. Strings cross as BSTRs, lookup values as VARIANTs, and child objects as interface
 * pointers. Many lookups pair a VARIANT value with an enum that says how to read it, and C#
 * optional defaults fill in any omitted arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when a wrapper is cast to
    /// this type, and the cast throws InvalidCastException if the object refuses it. With no
    /// InterfaceType attribute the layout is dual, so the IDispatch slots come first and the
    /// members below follow in exactly this order. Inserting, removing or reordering a member
    /// shifts every later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport, Guid("02C41BEE-1D80-4EAB-A27C-AA05EBABFDC7"), ComConversionLoss, TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Project___v0
    {
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// Application. The getter carries the same DispId as the property, so late-bound and
        /// early-bound reads reach the same member.
        /// </summary>
        [DispId(1745027221)]
        ReqPro40.Application Application
        {
            // FHidden only hides the accessor from type-library browsing; it can still be called
            // from here like any other member.
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027221)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// No member has PreserveSig, so a failing HRESULT from this or any other call is turned
        /// into a managed exception, usually COMException, rather than being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809495)]
        void CloseProject();

        /// <summary>
        /// The result is marshalled as a Project interface pointer, not an IDispatch, so the
        /// returned wrapper can be used early-bound without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809496)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Project OpenProject();

        /// <summary>
        /// DispId 0 is the dispatch default member, and FUiDefault marks it as such too, so a
        /// late-bound caller that invokes the object with no member name reads ClassName.
        /// </summary>
        [DispId(0)]
        string ClassName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FUiDefault)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027219)]
        string ClassVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027219)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027218)]
        string ClassDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027218)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The int maps directly to a 32-bit COM long, with no MarshalAs needed.
        /// </summary>
        [DispId(1745027217)]
        int ClassID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027217), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        /// <summary>
        /// IndexerName makes C# emit this indexer as get_PermissionsForReqType, so C# callers write
        /// project[reqTypeKey] while late-bound callers use that name. It takes one 32-bit key and
        /// returns the enum by its integer value.
        /// </summary>
        [IndexerName("PermissionsForReqType")]
        [DispId(1745027216)]
        ReqPro40.enumPermissions this[[In] int lReqTypeKey]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027216)]
            get;
        }

        /// <summary>
        /// oQueryDef is In/Out, so the callee may replace the caller's object. A C# call on a
        /// ComImport interface may pass it without ref, but the compiler then uses a temporary and
        /// any replacement is lost. The int result is the method's retval, not the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809497)]
        int QueryValidate([In] ReqPro40.enumQueryBaseTypes eQueryBaseType, [In] ReqPro40.enumQueryFormats eQueryFormat, [In, MarshalAs(UnmanagedType.BStr)] string sQueryString, [In, Out, Optional, MarshalAs(UnmanagedType.IDispatch)] ref object oQueryDef);

        /// <summary>
        /// Takes no arguments and returns nothing, so its only visible effect from here is any
        /// exception raised for a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809498)]
        void RefreshSecurity();

        [DispId(1745027215)]
        ReqPro40.Users Users
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027215)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// In COM interfaces, bool marshals as VARIANT_BOOL by default, so true crosses as -1 and
        /// false as 0.
        /// </summary>
        [DispId(1745027214)]
        bool AutoSuspect
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027214)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027214)]
            [param: In]
            set;
        }

        /// <summary>
        /// Each get or set of this property is a separate COM call under the same DispId; nothing
        /// is cached on the managed side.
        /// </summary>
        [DispId(1745027213)]
        bool LogRelationshipRevisions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027213)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027213)]
            [param: In]
            set;
        }

        /// <summary>
        /// Declared as a SpecialName get_ method instead of a property because it takes arguments,
        /// and C# cannot declare named parameterized properties, so C# callers call get_User(...)
        /// directly. vUserLookupValue is a VARIANT, so an int or a string both box into it. An
        /// omitted eUserLookupType defaults to eUserLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027212)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.User get_User([In, MarshalAs(UnmanagedType.Struct)] object vUserLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumUserLookups.eUserLookups_Key)] ReqPro40.enumUserLookups eUserLookupType);

        [DispId(1745027211)]
        ReqPro40.ReqTypes ReqTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027211)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// vValue is optional with no default. When it is omitted, C# passes Type.Missing, which
        /// crosses as a VARIANT of VT_ERROR holding DISP_E_PARAMNOTFOUND. The result is a bare
        /// IDispatch, so it comes back as object and has to be used late-bound, for example through
        /// dynamic.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027210)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_QueryEngine([In, Optional, MarshalAs(UnmanagedType.Struct)] object vValue);

        /// <summary>
        /// Shaped and marshalled exactly like get_QueryEngine, with the same optional VARIANT
        /// argument and an untyped IDispatch result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027208)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_DataServices([In, Optional, MarshalAs(UnmanagedType.Struct)] object vValue);

        /// <summary>
        /// Same value-plus-kind lookup as get_User; an omitted kind defaults to
        /// eReqTypesLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.ReqType get_ReqType([In, MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumReqTypesLookups.eReqTypesLookups_Key)] ReqPro40.enumReqTypesLookups eReqTypeLookupType);

        [DispId(1745027206)]
        ReqPro40.Groups Groups
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027206)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An omitted eGroupLookupType defaults to eGroupLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Group get_Group([In, MarshalAs(UnmanagedType.Struct)] object vGroupLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumGroupLookups.eGroupLookups_Key)] ReqPro40.enumGroupLookups eGroupLookupType);

        [DispId(1745027204)]
        ReqPro40.DocTypes DocTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027204)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An omitted eDocTypeLookupType defaults to eDocTypesLookups_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027203)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.DocType get_DocType([In, MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumDocTypesLookups.eDocTypesLookups_Key)] ReqPro40.enumDocTypesLookups eDocTypeLookupType);

        [DispId(1745027202)]
        ReqPro40.Revisions Revisions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027202)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Unlike most lookups here, the default kind is eRevLookup_RevNumber rather than a key. So
        /// get_Revision(5) passes 5 as a VT_I4 VARIANT with eRevLookup_RevNumber.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027201)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Revision get_Revision([In, MarshalAs(UnmanagedType.Struct)] object vRevLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRevisionLookups.eRevLookup_RevNumber)] ReqPro40.enumRevisionLookups eRevLookupType);

        [DispId(1745027200)]
        ReqPro40.EMail EMail
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027200)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027198)]
        ReqPro40.Documents Documents
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027198)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An omitted eDocLookupType defaults to eDocLookup_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027197)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Document get_Document([In, MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumDocumentLookups.eDocLookup_Key)] ReqPro40.enumDocumentLookups eDocLookupType);

        /// <summary>
        /// Returned as IDispatch and typed object, so callers have no compile-time members and must
        /// bind late.
        /// </summary>
        [DispId(1745027196)]
        object DBProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027196)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(1745027195)]
        ReqPro40.Views Views
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027195)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An omitted eViewLookupType defaults to eViewLookup_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027194)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.View get_View([In, MarshalAs(UnmanagedType.Struct)] object vViewLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumViewLookups.eViewLookup_Key)] ReqPro40.enumViewLookups eViewLookupType);

        /// <summary>
        /// The argument is In/Out by reference, so the callee may write a new enum value back into
        /// the caller's variable. Passing it by value from C# drops that write-back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809499)]
        void DropObjects([In, Out] ref ReqPro40.enumInterfaceIdentifiers eInterfaceID);

        [DispId(1745027193)]
        ReqPro40.Queries Queries
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027193)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// An omitted eQueryLookupType defaults to eQueryLookup_Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027192)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Query get_Query([In, MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumQueryLookups.eQueryLookup_Key)] ReqPro40.enumQueryLookups eQueryLookupType);

        [DispId(1745027191)]
        ReqPro40.RelatedProjectContexts RelatedProjectContexts
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027191)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The default lookup kind here is eRelProjLookup_ExtKey, not a plain key, so a bare value
        /// is read under that kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027190)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.RelatedProjectContext get_RelatedProjectContext([In, MarshalAs(UnmanagedType.Struct)] object vRelatedProjContextLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRelatedProjectLookups.eRelProjLookup_ExtKey)] ReqPro40.enumRelatedProjectLookups eRelatedProjContectLookupType);

        [DispId(1745027189)]
        ReqPro40.Project Project
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027189)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Enum results cross as their underlying integer, so a value with no named member still
        /// arrives unchanged.
        /// </summary>
        [DispId(1745027188)]
        ReqPro40.enumPermissions Permissions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027188)]
            get;
        }

        /// <summary>
        /// Takes a single enumPermissions and returns a VARIANT_BOOL mapped to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027186)]
        bool get_IsPermitted([In] ReqPro40.enumPermissions ePermission);

        /// <summary>
        /// This and the permission getters after it take plain 32-bit keys and return
        /// enumPermissions. All are SpecialName methods, so C# calls them by their get_ names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027183)]
        ReqPro40.enumPermissions get_PermissionsForAttrType([In] int lReqTypeKey, [In] int lAttrKey);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027182)]
        ReqPro40.enumPermissions get_PermissionsForAttr([In] int lReqTypeKey, [In] int lAttrKey);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027180)]
        ReqPro40.enumPermissions get_PermissionsForReqText([In] int lReqTypeKey);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027178)]
        ReqPro40.enumPermissions get_PermissionsForReqName([In] int lReqTypeKey);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027176)]
        ReqPro40.enumPermissions get_PermissionsForReqTraceability([In] int lReqTypeKey);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027173)]
        ReqPro40.enumPermissions get_PermissionsForDocType([In] int lDocTypeKey);

        /// <summary>
        /// The only permission getter that takes three keys; all three are required and passed in
        /// the order shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027171)]
        ReqPro40.enumPermissions get_PermissionsForListItemType([In] int lReqTypeKey, [In] int lAttrKey, [In] int lListItemKey);

        /// <summary>
        /// The path crosses as a BSTR; a null string marshals as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809502)]
        void Archive([In, MarshalAs(UnmanagedType.BStr)] string sPath);

        /// <summary>
        /// Assigning the property calls the setter through COM, and [param: In] marks the value as
        /// input only.
        /// </summary>
        [DispId(1745027169)]
        bool SecurityEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027169)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027169)]
            [param: In]
            set;
        }

        [DispId(1745027168)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027168)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027167)]
        string Prefix
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027167)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027167)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027166)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027166)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027166)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The setter takes the enum's integer value as is, with no range check on the managed
        /// side.
        /// </summary>
        [DispId(1745027165)]
        ReqPro40.enumDocSaveFormat DocSaveFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027165)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027165)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both accessors pass BSTRs; the getter's BSTR is freed by the marshaller after it is
        /// copied into a managed string.
        /// </summary>
        [DispId(1745027164)]
        string VersionNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027164)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027164)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027162)]
        string VersionLabel
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027162)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027162)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This and the next four members are read-only; each read is a fresh COM call, so
        /// successive reads can differ.
        /// </summary>
        [DispId(1745027161)]
        bool IsOpenedReadOnly
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027161)]
            get;
        }

        [DispId(1745027160)]
        bool IsOpenedExclusive
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027160)]
            get;
        }

        [DispId(1745027159)]
        bool IsProjectOpen
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027159)]
            get;
        }

        [DispId(1745027158)]
        bool IsLocked
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027158)]
            get;
        }

        [DispId(1745027157)]
        int LockCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027157)]
            get;
        }

        /// <summary>
        /// Returns the User as an interface, while VersionUserKey below returns a plain int.
        /// </summary>
        [DispId(1745027156)]
        ReqPro40.User VersionUser
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027156)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027155)]
        int VersionUserKey
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027155)]
            get;
        }

        /// <summary>
        /// Arrives as BSTR text rather than DateTime, so any parsing, and the culture it uses, is
        /// left to the caller.
        /// </summary>
        [DispId(1745027154)]
        string VersionDateTime
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027154)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027153)]
        string VersionReason
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027153)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027153)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027151)]
        int UserKey
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027151)]
            get;
        }

        [DispId(1745027148)]
        bool IsCurrentUserAdmin
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027148)]
            get;
        }

        [DispId(1745027147)]
        int UserGroupKey
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027147)]
            get;
        }

        /// <summary>
        /// The optional string has no DefaultParameterValue, so an omitted argument becomes null
        /// and crosses as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809503)]
        int UserNewDiscussions([In, Optional, MarshalAs(UnmanagedType.BStr)] string sDateToCheckAfter);

        [DispId(1745027146)]
        int SequenceKey
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027146)]
            get;
        }

        /// <summary>
        /// Returned as text, not System.Guid; convert it with Guid.Parse if needed.
        /// </summary>
        [DispId(1745027145)]
        string GUID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027145)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027144)]
        int Key
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027144)]
            get;
        }

        /// <summary>
        /// Read-write enum; setting it sends the integer value as is.
        /// </summary>
        [DispId(1745027143)]
        ReqPro40.enumProjectFlags Flags
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027143)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027143)]
            [param: In]
            set;
        }

        [DispId(1745027142)]
        bool DocTextEditEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027142)]
            get;
        }

        [DispId(1745027140)]
        int VersionDBSchema
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027140)]
            get;
        }

        /// <summary>
        /// Both accessors are hidden from browsing but remain callable.
        /// </summary>
        [DispId(1745027139)]
        string RSDS
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027139)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027139), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// sVersionNumber is an optional In/Out BSTR; when it is omitted or passed without ref, the
        /// compiler supplies a temporary and any string written back is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027137)]
        bool get_IsInDB([In] int lKey, [In] ReqPro40.enumInterfaceIdentifiers eInterfaceID, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sVersionNumber);

        /// <summary>
        /// Takes the same four parameters as QueryValidate but returns a VARIANT unwrapped to
        /// object, whose runtime type depends on what the callee puts in it, so callers must test
        /// it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809505)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object QueryFetch([In] ReqPro40.enumQueryBaseTypes eQueryBaseType, [In] ReqPro40.enumQueryFormats eQueryFormat, [In, MarshalAs(UnmanagedType.BStr)] string sQueryString, [In, Out, Optional, MarshalAs(UnmanagedType.IDispatch)] ref object oQueryDef);

        /// <summary>
        /// The lookup kind defaults to eReqLookup_Key, so DeleteRequirement(42) passes 42 as a
        /// VT_I4 VARIANT read as a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809507)]
        void DeleteRequirement([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups eReqLookupType);

        /// <summary>
        /// Calling DeleteRequirementHierarchy(42) sends 42, eReqLookup_Key, eReqDelFlag_Empty,
        /// Type.Missing for vNewParentLookupValue and eReqLookup_Key for vNewParentLookupType.
        /// Because arguments are positional, giving a new parent means also passing eDeleteFlag
        /// unless named arguments are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809508)]
        void DeleteRequirementHierarchy([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups eReqLookupType, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementDeleteFlags.eReqDelFlag_Empty)] ReqPro40.enumRequirementDeleteFlags eDeleteFlag, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vNewParentLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups vNewParentLookupType);

        /// <summary>
        /// Only the first three arguments are required. CreateRequirement("n", "t", 7) sends 7 with
        /// eReqTypesLookups_Key, two empty BSTRs, a parent value of 0 boxed as short and so VT_I2,
        /// and eReqLookup_Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809510)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement CreateRequirement([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sText, [In, MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumReqTypesLookups.eReqTypesLookups_Key)] ReqPro40.enumReqTypesLookups eReqTypeLookupType, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionReason, [In, Optional, DefaultParameterValue((short) 0), MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Empty)] ReqPro40.enumRequirementLookups eParentReqLookupType);

        /// <summary>
        /// GetRequirements(typeKey) sends typeKey with eReqsLookup_ReqTypeKey, eReqWeight_Medium,
        /// and flags of 0, because an Optional enum without DefaultParameterValue gets default(T),
        /// along with lPageSize 1000 and lPages 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809511)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirements GetRequirements([In, MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementsLookups.eReqsLookup_ReqTypeKey)] ReqPro40.enumRequirementsLookups eReqsLookupType, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementsWeights.eReqWeight_Medium)] ReqPro40.enumRequirementsWeights eWeight, [In, Optional] ReqPro40.enumRequirementFlags eFlags, [In, Optional, DefaultParameterValue(1000)] int lPageSize, [In, Optional, DefaultParameterValue(2)] int lPages);

        /// <summary>
        /// Uses the same first two parameters and the same default lookup kind as GetRequirements,
        /// but returns an int instead of a collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809512)]
        int GetRequirementsCount([In, MarshalAs(UnmanagedType.Struct)] object vReqsLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementsLookups.eReqsLookup_ReqTypeKey)] ReqPro40.enumRequirementsLookups eReqsLookupType);

        /// <summary>
        /// Defaults mirror GetRequirements: eReqLookup_Key, eReqWeight_Medium and flags 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809513)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement GetRequirement([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups eReqLookupType, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementsWeights.eReqWeight_Medium)] ReqPro40.enumRequirementsWeights eWeight, [In, Optional] ReqPro40.enumRequirementFlags eFlags);

        /// <summary>
        /// The result is a bare IDispatch typed object, so it is used late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809514)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDiscussionItem([In] int lKey);

        /// <summary>
        /// vValue has no default and must be passed even with the default eDiscussionsLookup_All; a
        /// null argument crosses as an empty VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809516)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Discussions GetDiscussions([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Optional, DefaultParameterValue(ReqPro40.enumDiscussionsLookups.eDiscussionsLookup_All)] ReqPro40.enumDiscussionsLookups eDiscussionsLookup);

        /// <summary>
        /// An omitted flag is false, passed as a VARIANT_BOOL of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809517)]
        void Revert([In, Optional, DefaultParameterValue(false)] bool bRevertAll);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809518)]
        void Refresh([In, Optional, DefaultParameterValue(false)] bool bRefreshAll);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809520)]
        void Save();

        /// <summary>
        /// The option value is required, while its kind defaults to eBucketSweepOpt_All.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809521)]
        void Sweep([In, MarshalAs(UnmanagedType.Struct)] object vBucketSweepOptionValue, [In, Optional, DefaultParameterValue(ReqPro40.enumBucketSweepOptions.eBucketSweepOpt_All)] ReqPro40.enumBucketSweepOptions eBucketSweepOptionType);

        [DispId(1745027136)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027136)]
            get;
        }

        /// <summary>
        /// State and DBState below are plain BSTR text with no parsing on the managed side.
        /// </summary>
        [DispId(1745027135)]
        string State
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027135)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027134)]
        string DBState
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027134)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027133)]
        string RQSFilepath
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027133)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027132)]
        ReqPro40.RequirementBucket RequirementsBucket
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027132)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Same value-plus-kind shape as GetRequirement, but a C# caller must use the get_ name
        /// because it is a SpecialName accessor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027131)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement get_RequirementInBucket([In, MarshalAs(UnmanagedType.Struct)] object vReqLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Key)] ReqPro40.enumRequirementLookups eReqLookupType);

        /// <summary>
        /// This and the next two are hidden, read-only ints whose units are not stated here.
        /// </summary>
        [DispId(1745027130)]
        int OverflowFieldValueSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027130), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }

        [DispId(1745027129)]
        int OverflowRequirementTextSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027129)]
            get;
        }

        [DispId(1745027128)]
        int OverflowVersionReasonSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027128)]
            get;
        }

        /// <summary>
        /// A getter, so each read is a separate COM call returning an interface wrapped as
        /// ReqProCollection.
        /// </summary>
        [DispId(1745027090)]
        ReqPro40.ReqProCollection NewReqProCollection
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027089)]
        string NextVersionNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// All three VARIANTs are optional with no default, so Command() sends three Type.Missing
        /// values. The result is a VARIANT unwrapped to object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809544)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Command([In, Optional, MarshalAs(UnmanagedType.Struct)] object vOne, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vTwo, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vThree);

        /// <summary>
        /// vValue2 has no default and becomes Type.Missing when omitted; the bool result crosses as
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809545)]
        bool ChangeLoggedInUser([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In, Optional, DefaultParameterValue(ReqPro40.enumUserLookups.eUserLookups_Key)] ReqPro40.enumUserLookups eUserLookup, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vValue2);

        [DispId(1745027073)]
        bool IsVersioned
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027073)]
            get;
        }

        /// <summary>
        /// The flag defaults to false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809629)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.RootPackage GetRootPackage([In, Optional, DefaultParameterValue(false)] bool bLoadAllPackages);

        /// <summary>
        /// An omitted weight is ePackageWeight_Empty; the key is a required 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809630)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Package GetPackage([In] int lKey, [In, Optional, DefaultParameterValue(ReqPro40.enumPackageWeights.ePackageWeight_Empty)] ReqPro40.enumPackageWeights eWeight);

        [DispId(1745027336)]
        int AuthorID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027336)]
            get;
        }

        /// <summary>
        /// Shaped as a setter but declared as a method that takes bool by reference, so C# calls
        /// set_SetExclusiveAccess(ref flag). The flag is In/Out, so the callee may change the
        /// caller's variable. No getter is declared for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027276)]
        void set_SetExclusiveAccess([In, Out] ref bool p0);

        /// <summary>
        /// The result is typed Properties, not a users collection, despite the method's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809660)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Properties GetCurrentUsers();

        [DispId(1745027275)]
        int XMLVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027275)]
            get;
        }

        /// <summary>
        /// Takes one key and returns bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809662)]
        bool ValidPackage_([In] int lKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809745)]
        void SyncRelatedProjectContexts();

        [DispId(1745027391)]
        string DBTimestamp
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027391)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Matches CreateRequirement except that three required parameters, lDocKey, sBookMark and
        /// lDocPosition, come right after vReqTypeLookupValue. Positional calls copied from
        /// CreateRequirement will therefore misalign; the trailing defaults are the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809776)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReqPro40.Requirement CreateDocBasedRequirement([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sText, [In, MarshalAs(UnmanagedType.Struct)] object vReqTypeLookupValue, [In] int lDocKey, [In, MarshalAs(UnmanagedType.BStr)] string sBookMark, [In] int lDocPosition, [In, Optional, DefaultParameterValue(ReqPro40.enumReqTypesLookups.eReqTypesLookups_Key)] ReqPro40.enumReqTypesLookups eReqTypeLookupType, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionLabel, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sVersionReason, [In, Optional, DefaultParameterValue((short) 0), MarshalAs(UnmanagedType.Struct)] object vParentReqLookupValue, [In, Optional, DefaultParameterValue(ReqPro40.enumRequirementLookups.eReqLookup_Empty)] ReqPro40.enumRequirementLookups eParentReqLookupType);

        [DispId(1745027585)]
        ReqPro40.LDAP LDAP
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027585)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027569)]
        string UserLoginID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027569)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This getter and set_ClearQuestTool below share one DispId, so late-bound callers see a
        /// single property. The two still occupy two vtable slots in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027670)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_ClearQuestTool();

        /// <summary>
        /// The value goes by reference as IDispatch, so a C# caller passes an object by ref, or by
        /// value to a compiler temporary, instead of using property assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027670)]
        void set_ClearQuestTool([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);

        [DispId(1745027651)]
        bool HasCurrentUserProjectSecurityPermission
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027651)]
            get;
        }

        /// <summary>
        /// Hidden from browsing and read-only; the BSTR arrives as a plain string.
        /// </summary>
        [DispId(1745027587)]
        string CQWebURL
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027587)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
