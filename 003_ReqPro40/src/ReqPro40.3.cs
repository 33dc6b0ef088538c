#pragma warning disable 1591

namespace ReqPro40 {
    
    /// <summary>
    /// COM interface view of a single discussion. ComImport means the runtime does not implement it
    /// in managed code: casting a COM object to this type makes the runtime query that object for
    /// the interface whose IID is the GUID below. FHidden only hides the interface from type
    /// browsers; its members stay callable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5F16B33-74A6-4EDA-A34D-BCFCB4DA176D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface Discussion___v0 {
        
        /// <summary>
        /// Read-only int. Each property repeats its DispId on its accessors, so late-bound
        /// IDispatch calls and early-bound calls reach the same member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        int AuthorKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only int with no setter, like AuthorKey and Key, so these values can only change on
        /// the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
        int RootKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027134)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// One of the four writable properties on this interface, together with Priority, Status
        /// and Restricted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
        bool HasCurrentUserRead {
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InAttribute marks the bool as copied to the COM object only; nothing is written back
            // into the caller's value.
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Indexer renamed HasUserRead, so late-bound callers and other .NET languages see that
        /// name instead of Item. The first argument travels as a VARIANT, so a boxed int, a string
        /// or another automation-compatible value can be passed. The second argument tells the COM
        /// side how to read it and defaults to a key lookup. Example: discussion[42] passes 42 with
        /// eUserLookups_Key.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("HasUserRead")]
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumUserLookups eUserLookup = ReqPro40.enumUserLookups.eUserLookups_Key] {
            // Get-only, so the per-user value can be queried here, while the only setter for a
            // read flag is HasCurrentUserRead.
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only bool about the current user, next to HasCurrentUserRead; unlike that property
        /// it has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        bool IsCurrentUserParticipant {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a COM interface wrapped by the runtime. The three link collections here share
        /// the DiscussionLinks type, so code that handles one can handle all three.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        ReqPro40.DiscussionLinks DiscussionUsers {
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        ReqPro40.DiscussionLinks DiscussionGroups {
            [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
        ReqPro40.DiscussionLinks DiscussionRequirements {
            [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes a required subject and returns a Response interface. sMessage is optional and
        /// defaults to an empty string when omitted. lEmailSendErrorNumber is passed by reference
        /// with both In and Out, so the int goes to the COM object and whatever value it stores
        /// comes back in the caller's variable after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ReqPro40.Response Reply([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref int lEmailSendErrorNumber);
        
        /// <summary>
        /// A parameterized COM property surfaced as a get_ method, because C# cannot declare a
        /// named property that takes arguments. It has the same lookup shape as the HasUserRead
        /// indexer: a VARIANT value plus an enumDiscussionLookups kind that defaults to key, so
        /// get_Response(5) passes 5 with eDiscussionLookup_Key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        ReqPro40.Response get_Response([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDiscussionLookups eDiscussionLookups = ReqPro40.enumDiscussionLookups.eDiscussionLookup_Key);
        
        /// <summary>
        /// Project and Application give navigation from a discussion to the objects above it; each
        /// one comes back as an interface wrapped by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        ReqPro40.Project Project {
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        ReqPro40.Application Application {
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Enum marshaled as a 32-bit integer. A value outside the declared enum members still
        /// arrives unchanged, so a switch over it needs a default branch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        ReqPro40.enumPermissions Permissions {
            [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only bool; only true or false reach managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
        bool WillDiscussionGenerateEmail {
            [System.Runtime.InteropServices.DispIdAttribute(1745027106)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the standard dispatch id for an object's default member, so late-bound
        /// access to the object without a member name reaches ClassName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string ClassName {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hidden like the other Class* properties, but also flagged FUiDefault, which marks it as
        /// the member a user interface shows by default. The value comes back as an
        /// enumInterfaceIdentifiers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        ReqPro40.enumInterfaceIdentifiers ClassID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden | System.Runtime.InteropServices.TypeLibFuncFlags.FUiDefault)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ClassVersion and ClassDescription follow the same hidden, BSTR-returning pattern as
        /// ClassName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        string ClassVersion {
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string ClassDescription {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only bool. The setters of HasCurrentUserRead, Priority, Status and Restricted are
        /// the only writes this interface allows; Save, Revert and Refresh are separate calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        bool IsModified {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The whole responses collection. get_Response above fetches one response by lookup
        /// instead of enumerating it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        ReqPro40.Responses Responses {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only here. In this file a subject and message are passed in only through Reply and
        /// DiscussionsClass.Add.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string Subject {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Bool next to the Responses collection, so a caller can check it without wrapping a
        /// collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool HasResponses {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The setter goes straight to the COM object; Save and Revert are declared as separate
        /// calls below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        ReqPro40.enumDiscussionPriority Priority {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// bRefreshResponses is optional. A C# caller that omits it passes false, so the flag is
        /// true only when the caller asks for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809422)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh([System.Runtime.InteropServices.InAttribute()] bool bRefreshResponses = false);
        
        /// <summary>
        /// Status, Priority and Restricted each pair with a *Text method that takes a value of the
        /// same enum and returns a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        ReqPro40.enumDiscussionStatus Status {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Takes no arguments, unlike DocumentClass.Revert, which has a bRevertAll flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809427)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Revert();
        
        /// <summary>
        /// Uses enumRestricted, the same enum whose eParticipate member is the default restriction
        /// in DiscussionsClass.Add.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        ReqPro40.enumRestricted Restricted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Converts the value it is given, not the object's current setting, so passing Restricted
        /// yields text for the current setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string RestrictedText([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRestricted eValue);
        
        /// <summary>
        /// Same pattern: any enumDiscussionPriority value goes in and a BSTR comes back as a
        /// managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809429)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string PriorityText([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDiscussionPriority eValue);
        
        /// <summary>
        /// Same pattern again, for enumDiscussionStatus values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809430)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string StatusText([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDiscussionStatus eValue);
        
        /// <summary>
        /// The COM DATE value is marshaled to System.DateTime. getDateTimeAsString at the end of
        /// the interface returns a BSTR instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        System.DateTime DateTime {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a User interface wrapped by the runtime, while AuthorKey gives a plain int
        /// without creating a wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        ReqPro40.User Author {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// No arguments and no return value. Because the method does not preserve its signature, a
        /// failing HRESULT from the COM side surfaces as an exception, not as a result code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809431)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Read-only BSTR; this interface has no setter for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string Message {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        int Key {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Typed as the general ReqProCollection, not as DiscussionLinks like the three link
        /// collections above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        ReqPro40.ReqProCollection UsersWhoHaveReadDiscussion {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a BSTR, copied into a managed string; it is the text counterpart of the DateTime
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809485)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string getDateTimeAsString();
    }

    /// <summary>
    /// COM class wrapper for the discussion collection. ClassInterfaceType.None means the runtime
    /// generates no class interface, so the members are reached through _Discussions, Discussions
    /// and IEnumerable. The GUID is the class id the runtime uses when new creates the object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("59DE3936-2EDE-4EA1-A870-D5EA997E208D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DiscussionsClass : ReqPro40._Discussions, ReqPro40.Discussions, System.Collections.IEnumerable {
        
        /// <summary>
        /// Same optional flag as Discussion.Refresh, with false as the default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([System.Runtime.InteropServices.InAttribute()] bool bRefreshResponses = false);
        
        /// <summary>
        /// Only sSubject is required. Omitted arguments take the defaults declared here: an empty
        /// message, priority eMedium and restriction eParticipate. The three collection arguments
        /// are optional with no declared value and carry IDispatchConstant, which marks their
        /// default as a dispatch constant. Example: Add("Budget") sends "Budget", "", eMedium and
        /// eParticipate, leaves the collections at their optional default, and returns a Discussion
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ReqPro40.Discussion Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubject, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sMessage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumDiscussionPriority.eMedium)] ReqPro40.enumDiscussionPriority ePriority, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(ReqPro40.enumRestricted.eParticipate)] ReqPro40.enumRestricted eRestricted, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.IDispatchConstantAttribute()] ReqPro40.ReqProCollection oDiscussionUsers, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.IDispatchConstantAttribute()] ReqPro40.ReqProCollection oDiscussionGroups, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.IDispatchConstantAttribute()] ReqPro40.ReqProCollection oDiscussionRequirements);
        
        /// <summary>
        /// Takes a lookup: vValue travels as a VARIANT, and eDiscussionLookup says how to read it,
        /// defaulting to key. Example: Delete(7) passes 7 with eDiscussionLookup_Key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumDiscussionLookups eDiscussionLookup = ReqPro40.enumDiscussionLookups.eDiscussionLookup_Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Revert();
        
        /// <summary>
        /// DispId -4 is the standard dispatch id for a collection's enumerator. The custom
        /// marshaler wraps the IEnumVARIANT the COM object returns in a managed IEnumerator, which
        /// lets foreach walk the collection. Each item arrives typed as object and needs a cast,
        /// such as to Discussion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh" +
            "aler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f" +
            "5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// COM class wrapper for a document type. DefaultMemberAttribute names ClassName as the default
    /// member, so callers that ask reflection for the default member get ClassName.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("C17813EA-6AF4-4FC3-B0F5-1C0B4D616A3F")]
    [System.Reflection.DefaultMemberAttribute("ClassName")]
    public class DocTypeClass : ReqPro40._DocType, ReqPro40.DocType {
        
        /// <summary>
        /// The only member declared directly on this class; Revert takes no arguments here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Revert();
    }

    /// <summary>
    /// COM class wrapper for a document, implementing _Document and Document plus _iPackageable.
    /// Its members cover saving and reverting, lookups of revisions, requirements and related
    /// items, refresh and delete, and two hidden setters that return a bool.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CC4BDC35-7344-451B-9533-509E41C792D9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DocumentClass : ReqPro40._Document, ReqPro40.Document, ReqPro40._iPackageable {
        
        /// <summary>
        /// No arguments and no result; a failing HRESULT from the COM side becomes an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        /// <summary>
        /// bRevertAll defaults to false when omitted, so Revert() and Revert(false) make the same
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809416)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Revert([System.Runtime.InteropServices.InAttribute()] bool bRevertAll = false);
        
        /// <summary>
        /// The default lookup kind here is eRevLookup_RevNumber, not a key. Example:
        /// get_Revision(3) passes 3 as a revision number, and passing a key needs an explicit
        /// lookup kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ReqPro40.Revision get_Revision([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRevLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRevisionLookups eRevLookupType = ReqPro40.enumRevisionLookups.eRevLookup_RevNumber);
        
        /// <summary>
        /// Hidden from type browsers but still callable. The lookup kind defaults to
        /// eRelatedValueLookup_Key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ReqPro40.RoseItem get_RoseItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRoseItemLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRelatedValueLookups eRelatedValueLookupType = ReqPro40.enumRelatedValueLookups.eRelatedValueLookup_Key);
        
        /// <summary>
        /// eWeight is the only argument and defaults to eReqWeight_Medium; get_Requirement uses the
        /// same weight enum and default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027185)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ReqPro40.Requirements get_Requirements([System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementsWeights eWeight = ReqPro40.enumRequirementsWeights.eReqWeight_Medium);
        
        /// <summary>
        /// Two defaulted arguments follow the VARIANT value, so get_Requirement(v) means a key
        /// lookup at medium weight. To change only the weight, a C# caller still has to pass the
        /// lookup kind or use a named argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027183)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ReqPro40.Requirement get_Requirement([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRequirementLookupValue, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementLookups eRequirementLookupType = ReqPro40.enumRequirementLookups.eReqLookup_Key, [System.Runtime.InteropServices.InAttribute()] ReqPro40.enumRequirementsWeights eWeight = ReqPro40.enumRequirementsWeights.eReqWeight_Medium);
        
        /// <summary>
        /// Parameterless, unlike DiscussionsClass.Refresh, which takes a flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809483)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Acts on this document itself, with no lookup argument, unlike DiscussionsClass.Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809528)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Hidden. sPath is required, while the two version strings are optional with no declared
        /// default; the bool result comes from the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809546)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetOfflineInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionReason, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionDateTime);
        
        /// <summary>
        /// Hidden. All four arguments are required: two BSTRs and two 32-bit ints, so lFileSize and
        /// lFileVersion each range up to int.MaxValue.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809547)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetFileInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileDateTime, [System.Runtime.InteropServices.InAttribute()] int lFileSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sFileFlags, [System.Runtime.InteropServices.InAttribute()] int lFileVersion);
        
        // The interface's vtable gap placeholders; C# requires the class to implement them too.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ReqPro40._Document._VtblGap53_3();
        /// <summary>
        /// Explicit interface implementation, so the name must match the member declared on
        /// _Document exactly, or the class will not compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void ReqPro40._Document._VtblGap66_3();
    }
}
#pragma warning restore 1591
