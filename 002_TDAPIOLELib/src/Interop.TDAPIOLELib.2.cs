/*
 * Declares managed wrappers for three COM classes (step parameters, subject tree nodes and system
 * tree nodes) and five enums of integer constants. Each class is marked ComImport with a CLSID, so
 * constructing it asks COM to create that object. Every extern method forwards straight to the COM
 * object, and the wrappers hold no state of their own. Strings cross the boundary as BSTRs, object
 * parameters as VARIANTs, and returned nodes and lists as interface pointers. Callers therefore
 * keep working through the SysTreeNode and List interfaces after the first call.
 */
namespace TDAPIOLELib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the CLSID that COM uses when this class is instantiated. ClassInterfaceType.None
    /// means no class interface is generated, so members are reached through IStepParams and
    /// StepParams.
    /// </summary>
    [ComImport()]
    [Guid("86BDCEC4-35BD-4DA8-8373-474C4EBDFA9F")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StepParamsClass : IStepParams, StepParams {
        
        /// <summary>
        /// InternalCall on an extern method makes the runtime route the call to the underlying COM
        /// object, with no managed body. The DispId is the dispatch identifier used by late-bound
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ClearParam([In()] [MarshalAs(UnmanagedType.Struct)] object vParam);
        
        /// <summary>
        /// This getter and set_ParamType share DispId 4, so together they form one indexed property
        /// keyed by the VARIANT vParam. FHidden only hides it from type-library browsers and does
        /// not block calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParamType([In()] [MarshalAs(UnmanagedType.Struct)] object vParam);
        
        /// <summary>
        /// Setter half of the DispId 4 property: the same vParam key selects the entry, and pVal is
        /// the new type as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void set_ParamType([In()] [MarshalAs(UnmanagedType.Struct)] object vParam, [In()] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Unlike most members here, it takes the parameter name as a string rather than a VARIANT
        /// key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern bool get_ParamExist([In()] [MarshalAs(UnmanagedType.BStr)] string ParamName);
        
        /// <summary>
        /// Returns two results: the string is the base value, and HasBaseValue comes back through
        /// an out bool, so callers should check the flag before trusting the string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_BaseValue([In()] [MarshalAs(UnmanagedType.Struct)] object vParam, out bool HasBaseValue);
        
        /// <summary>
        /// Looks up a name by integer position rather than by key, which lets callers walk the
        /// parameters by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParamName([In()] int nPosition);
        
        /// <summary>
        /// The type comes back as an int here, while get_ParamType returns it as a string for the
        /// same kind of key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int get_Type([In()] [MarshalAs(UnmanagedType.Struct)] object vParam);
        
        /// <summary>
        /// A no-argument call, so anything it persists is state already held inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Both arguments are plain BSTRs; nothing in the wrapper checks for a duplicate name
        /// before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void AddParam([In()] [MarshalAs(UnmanagedType.BStr)] string ParamName, [In()] [MarshalAs(UnmanagedType.BStr)] string ParamType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void DeleteParam([In()] [MarshalAs(UnmanagedType.BStr)] string ParamName);
    }
    
    /// <summary>
    /// Implements the same tree and field members as SysTreeNodeClass, with identical DispIds, plus
    /// subject-only members, copy and paste, and object locking.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7300228B-0F1B-44D3-BF3A-790253622527")]
    public class SubjectNodeClass : ISubjectNode, SubjectNode, ISupportCopyPaste, _ITreeNode, _IBaseField, IBaseField2, IObjectLockingSupport {
        
        /// <summary>
        /// Returns the new child as the SysTreeNode interface, not as a SubjectNodeClass, so
        /// subject-only members are not reachable through the returned reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SysTreeNode AddNode([MarshalAs(UnmanagedType.BStr)] string NodeName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern List NewList();
        
        /// <summary>
        /// Looks up a direct lookup by name. _FindChildNode_ below takes an explicit Recusive flag
        /// and returns its node through an out parameter instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SysTreeNode FindChildNode([MarshalAs(UnmanagedType.BStr)] string ChildName);
        
        /// <summary>
        /// Node is marshalled as a VARIANT, so the caller may pass any value that COM can wrap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void RemoveNode([MarshalAs(UnmanagedType.Struct)] object Node);
        
        /// <summary>
        /// MatchCase and Filter have C# default values, which the compiler fills in at the call
        /// site whenever a caller omits them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern List FindChildren([In()] [MarshalAs(UnmanagedType.BStr)] string Pattern, [In()] bool MatchCase = false, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Post();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// DeleteTests defaults to false, so leaving it out removes the node with the flag cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void RemoveSubjectNode([MarshalAs(UnmanagedType.Struct)] object Node, [In()] bool DeleteTests = false);
        
        /// <summary>
        /// Takes the same parameters and defaults as FindChildren, but uses a separate DispId, 19.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern List FindTests([In()] [MarshalAs(UnmanagedType.BStr)] string Pattern, [In()] bool MatchCase = false, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter = "");
        
        /// <summary>
        /// Parent is passed as a VARIANT, as with RemoveNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void Move([In()] [MarshalAs(UnmanagedType.Struct)] object Parent);
        
        /// <summary>
        /// Has no DispId, so C# binds it to the matching interface member by name and signature.
        /// TargetID, Mode and OrderID are optional, with OrderID defaulting to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PasteFromClipBoard([In()] [MarshalAs(UnmanagedType.BStr)] string ClipboardData, [In()] [MarshalAs(UnmanagedType.BStr)] string TargetID = "", [In()] int Mode = 0, [In()] int OrderID = -1);
        
        /// <summary>
        /// Pairs with PasteFromClipBoard: it returns the clipboard data as a BSTR, and that string
        /// is the same type PasteFromClipBoard accepts as ClipboardData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CopyToClipBoard([In()] [MarshalAs(UnmanagedType.BStr)] string IDSFilter, [In()] int Mode = 0, [In()] [MarshalAs(UnmanagedType.BStr)] string Path = "");
        
        /// <summary>
        /// The result comes back through an out int, not a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _GetFatherID_(out int pVal);
        
        /// <summary>
        /// Recusive chooses whether the search is recursive. The found node is returned through
        /// pNode as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _FindChildNode_([In()] [MarshalAs(UnmanagedType.BStr)] string ChildName, [In()] bool Recusive, [MarshalAs(UnmanagedType.Interface)] out SysTreeNode pNode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _IsInitialized_();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetNodeData_([In()] [MarshalAs(UnmanagedType.BStr)] string NodeData);
        
        /// <summary>
        /// Node is marshalled as an IDispatch pointer here, unlike the VARIANT taken by RemoveNode.
        /// Order is a bool flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _MoveChild([In()] [MarshalAs(UnmanagedType.IDispatch)] object Node, [In()] bool Order);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetNeighborhood_([In()] int Vector, [In()] int Index);
        
        /// <summary>
        /// Fills pVal through an out BSTR and receives pObject as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _BeforePost_([MarshalAs(UnmanagedType.BStr)] out string pVal, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// Takes Data in and hands Result back through an out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _DoPost_([In()] [MarshalAs(UnmanagedType.BStr)] string Data, [MarshalAs(UnmanagedType.BStr)] out string Result);
        
        /// <summary>
        /// Receives a Key string and the IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _AfterPost_([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject);
        
        /// <summary>
        /// _SetRequired_, _GetRequired_ and _RestoreRequired_ all act on a field chosen by
        /// FieldName, as a set, get and restore triple for one bool flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetRequired_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] bool Val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _GetRequired_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _RestoreRequired_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        /// _SetRoot_, _GetRoot_ and _RestoreRoot_ follow the same per-field triple pattern, but
        /// hold an IDispatch object instead of a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetRoot_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object _GetRoot_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _RestoreRoot_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        /// newVal is a VARIANT, so any COM-compatible value can be passed for the named field.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _put_Field([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
        
        /// <summary>
        /// Takes the same arguments as _put_Field and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _VerifyPutField([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
        
        /// <summary>
        /// Returns a bool, while UnLockObject returns nothing, so only the outcome of locking can
        /// be checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LockObject();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnLockObject();
    }
    
    /// <summary>
    /// Carries the tree and field members of SubjectNodeClass under the same DispIds, without the
    /// subject, copy and paste, or locking members. AddNode and FindChildNode on both classes
    /// return this interface type.
    /// </summary>
    [ComImport()]
    [Guid("BCE38540-36CC-4C3A-B474-11C8E8EEEDE0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SysTreeNodeClass : ISysTreeNode, SysTreeNode, _ITreeNode, _IBaseField, IBaseField2 {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SysTreeNode AddNode([MarshalAs(UnmanagedType.BStr)] string NodeName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern List NewList();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SysTreeNode FindChildNode([MarshalAs(UnmanagedType.BStr)] string ChildName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void RemoveNode([MarshalAs(UnmanagedType.Struct)] object Node);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern List FindChildren([In()] [MarshalAs(UnmanagedType.BStr)] string Pattern, [In()] bool MatchCase = false, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Post();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// The underscore members below match those of SubjectNodeClass one for one in name,
        /// signature and marshalling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _GetFatherID_(out int pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _FindChildNode_([In()] [MarshalAs(UnmanagedType.BStr)] string ChildName, [In()] bool Recusive, [MarshalAs(UnmanagedType.Interface)] out SysTreeNode pNode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _IsInitialized_();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetNodeData_([In()] [MarshalAs(UnmanagedType.BStr)] string NodeData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _MoveChild([In()] [MarshalAs(UnmanagedType.IDispatch)] object Node, [In()] bool Order);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetNeighborhood_([In()] int Vector, [In()] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _BeforePost_([MarshalAs(UnmanagedType.BStr)] out string pVal, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _DoPost_([In()] [MarshalAs(UnmanagedType.BStr)] string Data, [MarshalAs(UnmanagedType.BStr)] out string Result);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _AfterPost_([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetRequired_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] bool Val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _GetRequired_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _RestoreRequired_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _SetRoot_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Val);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object _GetRoot_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _RestoreRoot_([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _put_Field([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _VerifyPutField([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal);
    }
    
    /// <summary>
    /// Every member starts at 1, so default(TDAPI_ATTACH), which is 0, such as an unset field,
    /// matches no named value. The same holds for each enum below.
    /// </summary>
    public enum TDAPI_ATTACH {
        
        /// <summary>
        /// These TypeLibVar flags mark the constant as read-only, bindable and display-bindable in
        /// the type library. They do not change its integer value.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDATT_COPY = 1,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDATT_MOVE = 2,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDATT_LINK = 3,
        
        /// <summary>
        /// Value 4, the last of the four consecutive values 1 to 4.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDATT_COPY_ASINCHRONE = 4,
    }
    
    /// <summary>
    /// Two values, 1 and 2. Casting any other integer to this enum still compiles and yields an
    /// unnamed value.
    /// </summary>
    public enum TDAPI_ATTACH_TYPE {
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDATT_FILE = 1,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDATT_INTERNET = 2,
    }
    
    /// <summary>
    /// Three consecutive values from 1 to 3.
    /// </summary>
    public enum TDAPI_COMPONENT_AUTO_TYPE {
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        MANUAL = 1,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        KW = 2,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        SCRIPTED = 3,
    }
    
    /// <summary>
    /// Three values, 1 to 3. The numbers are the only link to the COM side, so reordering or
    /// renumbering them would change what is sent.
    /// </summary>
    public enum TDAPI_CONDSTAT {
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDCOND_FINISHED = 1,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDCOND_PASSED = 2,
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDCOND_FAILED = 3,
    }
    
    /// <summary>
    /// Has a single member with value 1.
    /// </summary>
    public enum TDAPI_CONDTYPE {
        
        [TypeLibVar(TypeLibVarFlags.FReadOnly | TypeLibVarFlags.FBindable | TypeLibVarFlags.FDisplayBind)]
        TDCOND_RUN = 1,
    }
}
