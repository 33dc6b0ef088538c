#pragma warning disable 1591

namespace ReqPro40
{
    /// <summary>
    /// ComImport with this Guid makes a cast of a COM wrapper to this interface run QueryInterface
    /// for that IID, and a refused QueryInterface surfaces as InvalidCastException. FHidden only
    /// hides the type from type-library browsers; it does not block calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [System.Runtime.InteropServices.GuidAttribute("ADE9A297-3E02-4CD4-8B22-258FF4EC7A6B")]
    
    public interface Requirement___v2
    {
        /// <summary>
        /// DispId 0 is the standard DISPID_VALUE, so late-bound callers that read the object itself
        /// as a value get ClassName. Moving this id to another member would change that default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string ClassName
        {
            // The BStr return marshaling turns the server's BSTR into a managed string and frees
            // the native copy. FNonBrowsable only hides the accessor from object browsers; C# can
            // still call it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// This is read-only, like most members here, because no setter is declared. Adding a
        /// setter, or reordering members, shifts the vtable slots the dual interface depends on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        string ClassVersion
        {
            // This follows the same pattern as ClassName's getter: a BSTR result converted to a
            // managed string, kept callable but hidden from browsers.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
        string ClassDescription
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// The int maps directly to a 32-bit COM integer, so, unlike the string members, no
        /// MarshalAs is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
        int ClassID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// IndexerName("Tag") gives this indexer the metadata name Tag, which is what COM and
        /// late-bound callers see. C# reaches it through indexer syntax with an enumTagFormat
        /// argument. The declared default for that argument is eTagFormat_Tag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        [System.Runtime.CompilerServices.IndexerNameAttribute("Tag")]
        string this[[System.Runtime.InteropServices.InAttribute()] enumTagFormat eTagFormat = enumTagFormat.eTagFormat_Tag] {
            // This is the only accessor of the indexer, so the tag is read-only from .NET; the
            // returned BSTR becomes a managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A bool on a COM interface member is marshaled by default as a VARIANT_BOOL and converted
        /// to a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027170)]
        bool IsRoot
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027170)]
            get;
        }

        /// <summary>
        /// This is the integer counterpart of ReqType below. Reading the key avoids fetching and
        /// wrapping a second COM object when only an identifier is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027169)]
        int ReqTypeKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027169)]
            get;
        }

        /// <summary>
        /// Interface marshaling hands back a COM pointer wrapped in a runtime-callable wrapper.
        /// Every read is a round trip to the server, so keep the result in a local instead of
        /// re-reading it inside loops.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027168)]
        ReqPro40.ReqType ReqType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027168)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This is an integer key and not a wrapped object; it pairs with the Document property
        /// further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027167)]
        int DocKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027167)]
            get;
        }

        /// <summary>
        /// Each string property like this one is fetched from the server on every read; no managed
        /// copy is kept between reads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027166)]
        string VersionNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027166)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This is a separate read-only string from VersionNumber; neither value is computed on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027165)]
        string NextVersionNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027165)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This property has both a getter and a setter, so it is one of the few version fields a
        /// caller can change through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027164)]
        string VersionLabel
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027164)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In and BStr parameter attributes make the managed string go across as a freshly
            // allocated BSTR for the call. A null string goes across as a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027164)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This is an integer key; the object form of the same information is VersionUser, which
        /// comes next.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027163)]
        int VersionUserKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027163)]
            get;
        }

        /// <summary>
        /// This returns a wrapped User interface; reading it again makes another round trip to the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027162)]
        ReqPro40.User VersionUser
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027162)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The timestamp arrives as text and not as a DateTime, so any parsing depends on whatever
        /// format the server produces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027161)]
        string VersionDateTime
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027161)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Like VersionLabel, this property can be read and written; the setter sends the managed
        /// string as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027160)]
        string VersionReason
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027160)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027160)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This integer key is what the lookup methods below accept when their lookup type selects
        /// a key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027159)]
        int Key
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027159)]
            get;
        }

        /// <summary>
        /// The GUID is exposed as a BSTR string, not as System.Guid, so comparing two values is a
        /// string comparison unless the caller parses them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027158)]
        string GUID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027158)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Level is read-only and is computed entirely by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027156)]
        int Level
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027156)]
            get;
        }

        /// <summary>
        /// Name can be read and written; both directions marshal through BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The In attribute marks the value as flowing only to the server; nothing is copied
            // back into the caller's string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Text can be read and written as a BSTR, the same way Name is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
        string Text
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // This setter sends the whole string in one call, so there is no partial-update form
            // on this interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This is read-only and hidden from browsers. It is an int, so it arrives without any
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        int TextHash
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// This is a hidden, read-only flag, marshaled from VARIANT_BOOL like the other bools here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        bool TextContainsNonTextData
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// This is another hidden, read-only flag evaluated by the server on each read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027147)]
        bool IsDocTextCurrent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027147)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// The bookmark comes back as a string; this interface offers no way to set it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027146)]
        string Bookmark
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027146)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This is a read-only flag; it sits next to the document-related members DocPosition and
        /// Document.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027145)]
        bool IsDocBased
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027145)]
            get;
        }

        /// <summary>
        /// DocPosition is one of the few settable integers; the setter's In attribute passes the
        /// value to the server only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027144)]
        int DocPosition
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027144)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027144)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// This returns a wrapped Document interface; compare with DocKey, which gives only the
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027143)]
        ReqPro40.Document Document
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027143)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsModified is read-only; it is the flag to check before choosing between Save and Revert
        /// further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027142)]
        bool IsModified
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027142)]
            get;
        }

        /// <summary>
        /// Context is hidden from browsers but still callable; the result is a wrapped interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027141)]
        ReqPro40.Context Context
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027141)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsNew is a read-only flag marshaled from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027140)]
        bool IsNew
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027140)]
            get;
        }

        /// <summary>
        /// C# cannot declare named properties that take arguments, so this is a plain method
        /// carrying the accessor name. The ref lCount is In and Out: the caller's value is sent and
        /// whatever the server writes back replaces it. The bool is the return value, and
        /// DefaultParameterValue records 0 as the default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027139)]
        bool get_HasParent([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int lCount);

        /// <summary>
        /// This has the same shape as get_HasParent: a bool result plus an in/out count passed by
        /// reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
        bool get_HasChildren([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int lCount);

        /// <summary>
        /// Same in/out count pattern as the two methods above; pass a local variable, because the
        /// server may overwrite it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        bool get_HasTracesTo([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int lCount);

        /// <summary>
        /// This is the last of the four Has methods; like the others, it returns a bool and
        /// exchanges lCount by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        bool get_HasTracesFrom([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] ref int lCount);

        /// <summary>
        /// This returns a wrapped Relationships collection; get_TraceTo below fetches a single
        /// entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027135)]
        ReqPro40.Relationships TracesTo
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027135)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Like TracesTo, this returns a wrapped collection, and each read is another call to the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
        ReqPro40.Relationships TracesFrom
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This returns a wrapped Relationships collection; get_Child below fetches one entry from
        /// the same direction.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
        ReqPro40.Relationships Children
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// eWeight is Optional with no default recorded, so a C# caller that leaves it out passes
        /// the enum's zero value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Relationship get_Parent([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumRequirementsWeights eWeight);

        /// <summary>
        /// The IDispatch return comes back as a plain object, so callers must cast it or use late
        /// binding to use it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_Relationships([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumRelationshipDirections eRelDirections);

        /// <summary>
        /// This returns the whole wrapped AttrValues collection; get_AttrValue below returns a
        /// single item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        ReqPro40.AttrValues AttrValues
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This returns the whole wrapped Revisions collection; get_Revision below looks up a
        /// single one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        ReqPro40.Revisions Revisions
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The lookup value is marshaled as a VARIANT, so any boxed value can be passed. The second
        /// argument defaults to eRevLookup_RevNumber when left out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Revision get_Revision([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRevLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRevisionLookups eRevLookupType = enumRevisionLookups.eRevLookup_RevNumber);

        /// <summary>
        /// This has the same VARIANT-plus-kind shape as get_Revision; the kind defaults to
        /// eAttrValueLookup_Key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.AttrValue get_AttrValue([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrValLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumAttrValueLookups eAttrValLookupType = enumAttrValueLookups.eAttrValueLookup_Key);

        /// <summary>
        /// The lookup value travels as a VARIANT; the lookup kind defaults to
        /// eRelLookup_DerivedKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Relationship get_Child([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

        /// <summary>
        /// This has the same signature and default as get_Child; the result is a wrapped
        /// Relationship.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Relationship get_TraceTo([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

        /// <summary>
        /// This matches get_TraceTo, with the same defaulted eRelLookup_DerivedKey lookup kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Relationship get_TraceFrom([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

        /// <summary>
        /// This is a plain method with no arguments; each call asks the server again and returns a
        /// wrapped Discussions interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809449)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Discussions GetDiscussions();

        /// <summary>
        /// This returns a wrapped Application interface; every read is a round trip to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        ReqPro40.Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This returns a wrapped Project interface, marshaled the same way as Application.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        ReqPro40.Project Project
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This takes one permission value and returns a VARIANT_BOOL converted to bool; it is
        /// hidden from browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
        [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
        bool get_IsPermitted([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumPermissions ePermission);

        /// <summary>
        /// ePermissionFor is In and Out by reference, so the caller's enum value is sent and may be
        /// replaced by the server's value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
        bool get_IsPermittedFor([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumPermissions ePermission, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref ReqPro40.enumPermissionTypes ePermissionFor);

        /// <summary>
        /// This is the read-only, hidden enum counterpart to the get_ permission methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
        ReqPro40.enumPermissions Permissions
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// This returns an enumPermissions and also exchanges ePermissionFor by reference in both
        /// directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
        ReqPro40.enumPermissions get_PermissionsFor([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute()] ref ReqPro40.enumPermissionTypes ePermissionFor);

        /// <summary>
        /// The enum crosses as its underlying integer and is cast back to enumRequirementsWeights.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        ReqPro40.enumRequirementsWeights Weight
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
            get;
        }

        /// <summary>
        /// This is a string form served alongside the Weight enum; it is read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        string WeightName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This is a read-only string; StateCode further down gives an enum instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        string State
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// DBState is a separate read-only string from State, and both are supplied by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        string DBState
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Flags is a read-only enum read back as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
        ReqPro40.enumRequirementFlags Flags
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
            get;
        }

        /// <summary>
        /// bRevertAll defaults to false, so calling Revert() in C# without an argument sends false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809450)]
        void Revert([System.Runtime.InteropServices.InAttribute()] bool bRevertAll = false);

        /// <summary>
        /// The weight argument is optional with no recorded default, so leaving it out in C# sends
        /// the enum's zero value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809451)]
        void Refresh([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] ReqPro40.enumRequirementsWeights eReqWeight);

        /// <summary>
        /// Save takes no arguments; any failure HRESULT from the server is raised by the runtime as
        /// an exception, usually COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809453)]
        void Save();

        /// <summary>
        /// Delete is hidden from browsers but callable; like Save, it surfaces server failures as
        /// exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809455)]
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
        void Delete();

        /// <summary>
        /// All three parameters can be omitted in C#. The delete flag defaults to
        /// eReqDelFlag_Empty, and the parent value is an Optional VARIANT with no default recorded.
        /// The parent lookup kind defaults to eReqLookup_Key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809457)]
        void DeleteRequirementHierarchy([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumRequirementDeleteFlags.eReqDelFlag_Empty)] ReqPro40.enumRequirementDeleteFlags eDeleteFlag, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNewParentLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);

        /// <summary>
        /// Both enum arguments are required. The IDispatch result arrives as a plain object that
        /// the caller must cast or use through late binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809459)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Display([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDisplayModes eDisplayMode, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDisplayTypes eDisplayType);

        /// <summary>
        /// The VARIANT lookup value is required; the lookup kind defaults to eReqLookup_Key. The
        /// result is a wrapped Requirement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Requirement AssignParent([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);

        /// <summary>
        /// RefCount is a hidden, read-only integer read from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        int RefCount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// BaseRefCount is hidden and read-only, like RefCount.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        int BaseRefCount
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
            get;
        }

        /// <summary>
        /// This is a timestamp delivered as a BSTR string, so parsing depends on the server's
        /// format, just as with VersionDateTime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027245)]
        string SuspectDateTime
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027245)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This enum gives a coded form, next to the string State property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027239)]
        ReqPro40.enumContextStates StateCode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027239)]
            get;
        }

        /// <summary>
        /// ElementType is a read-only enum read back as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027192)]
        ReqPro40.enumElementTypes ElementType
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027192)]
            get;
        }

        /// <summary>
        /// This returns a wrapped _iPackage interface; PackageKey gives only the integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027191)]
        ReqPro40._iPackage Package
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027191)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// PackageKey is the integer counterpart to Package and needs no wrapper object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027189)]
        int PackageKey
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027189)]
            get;
        }

        /// <summary>
        /// This has the same parameter shape and defaults as DeleteRequirementHierarchy, and it is
        /// hidden from browsers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809577)]
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)((System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)))]
        void DeleteDocBasedRequirement([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumRequirementDeleteFlags.eReqDelFlag_Empty)] ReqPro40.enumRequirementDeleteFlags eDeleteFlag, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vNewParentLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementLookups vNewParentLookupType = enumRequirementLookups.eReqLookup_Key);

        /// <summary>
        /// TableFlag is a read-write enum that crosses as its underlying integer in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027246)]
        ReqPro40.enumRequirementTableFlags TableFlag
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027246)]
            get;
            // The In-only setter sends the enum value to the server and nothing is copied back.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027246)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// The position value is an Optional VARIANT with no recorded default, and the lookup kind
        /// defaults to eReqLookup_Key. The result is a wrapped Requirement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809637)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqPro40.Requirement Renumber([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqPositionAfterLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementLookups eReqLookupType = enumRequirementLookups.eReqLookup_Key);
    }
}
