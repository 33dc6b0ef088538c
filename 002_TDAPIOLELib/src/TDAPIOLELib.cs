/*
 * Declares managed views of COM interfaces so .NET code can call objects of an external component
 * through the runtime's COM interop layer. Every member is marked InternalCall and has no managed
 * body, so each call goes straight to the COM object behind the runtime callable wrapper the
 * caller already holds. Strings cross as BSTR, object parameters as VARIANT, and IDispatch or
 * interface results come back as wrapped COM objects. Two shapes repeat: factories with NewList,
 * AddItem, RemoveItem and a per-field FetchLevel, and entities with LockObject, UnLockObject,
 * Post, Refresh and Undo. Indexed properties appear as get_/set_ method pairs that share one
 * DispId.
 */
namespace TDAPIOLELib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a wrapped COM object
    /// is cast to IComFrec, so editing it makes that cast throw InvalidCastException. The flags
    /// value 4176 differs from the 4160 on some interfaces below only by bit 16, which
    /// TypeLibTypeFlags names FHidden. With no InterfaceType attribute, a ComImport interface is
    /// treated as dual, so early-bound calls reach the server by slot in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D2FA8791-3A81-4D03-95CA-74EF6E059C4F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComFrec {
        
        /// <summary>
        /// DispId values are used only for late-bound IDispatch calls, such as through dynamic.
        /// Typed calls through this interface go by vtable slot, so reordering, inserting or
        /// deleting members here changes which server function each call reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Open([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewData);
        
        /// <summary>
        /// Takes no arguments, so whatever it acts on has to be set up by earlier calls on the same
        /// object, such as Open and AddItem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteRecord();
        
        /// <summary>
        /// Both arguments are marshalled as fresh BSTRs for the call, and a null string arrives at
        /// the server as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AttrName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// The getter and set_ValuePos share DispId 8 because IDispatch tells a property read from
        /// a write by the invoke flag, not by the ID. C# sees them as two plain methods, so callers
        /// write get_ValuePos(2) rather than indexer syntax.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_ValuePos(int Pos);
        
        /// <summary>
        /// The position comes first and the new value last, following the COM convention that the
        /// put value is the final argument. The In attribute marshals pVal one way only, so nothing
        /// is copied back after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_ValuePos(
                    int Pos, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// A bool on a COM interface member marshals by default as VARIANT_BOOL, so the server's -1
        /// or 0 arrives as true or false. No setter is declared under DispId 9, so this property is
        /// read-only from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        bool get_IsAttribute([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AttributeName);
        
        /// <summary>
        /// Maps a position to an attribute name, and get_AttributePosition under DispId 12 maps a
        /// name back to a position. The two make a round trip only if the server keeps names and
        /// positions stable between calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_AttributeName(int Position);
        
        /// <summary>
        /// Writes a name at a given position through the same DispId 11 as the getter, using the
        /// property-put invoke kind on late-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_AttributeName(
                    int Position, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// The inverse lookup of get_AttributeName. It is read-only because no setter uses DispId
        /// 12.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_AttributePosition([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AttributeName);
        
        /// <summary>
        /// Removes by name, while RemoveItemPos under DispId 14 removes by position. Callers
        /// holding positions from get_AttributePosition should re-read them after a removal,
        /// because the server decides whether later positions shift.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AttributeName);
        
        /// <summary>
        /// Takes the plain int position with no MarshalAs, so it passes as a 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveItemPos(int ItemPos);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the managed side cannot tell from the result
        /// whether anything was cleared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearItemList();
    }
    
    /// <summary>
    /// ICommand carries flags 4160, which lacks the FHidden bit set on IComFrec, and it extends
    /// IParam. Its members begin at DispId 3.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("35DE061D-B934-4DEB-9F53-6A376EB034DF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICommand : IParam {
        
        /// <summary>
        /// Index-to-name lookup for parameters. get_ParamIndex under DispId 4 goes the other way,
        /// from name to index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        string get_ParamName(int Index);
        
        /// <summary>
        /// A read-only indexed property taking a BSTR name and returning a 32-bit int index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_ParamIndex([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// InitialValue is marshalled as a VARIANT, so its runtime type picks the variant type the
        /// server sees. A boxed int arrives as an integer variant, a string as a BSTR variant, and
        /// null as VT_EMPTY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddParam([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object InitialValue);
        
        /// <summary>
        /// Key is also a VARIANT, so the same method accepts whatever key types the server is
        /// willing to interpret. The managed side checks nothing before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteParam([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key);
        
        /// <summary>
        /// Takes no key, in contrast with DeleteParam. It is declared as a separate member with its
        /// own slot and DispId 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteParams();
        
        /// <summary>
        /// Returns a plain int per index. No setter is declared, so the type can only be read here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        int get_ParamType(int Index);
        
        /// <summary>
        /// The result is an IDispatch pointer wrapped as object. Callers must cast it to one of the
        /// declared interfaces, which triggers QueryInterface with that interface's Guid, or use
        /// late binding. A null pointer from the server comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Execute();
    }
    
    /// <summary>
    /// Hidden dual interface extending IBaseFieldEx. It adds locking, the Post, Refresh and Undo
    /// trio, and several entity-specific calls with DispIds ranging from 2 to 29.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E8BFF66F-A020-4909-B9E3-1591182D27D7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComponent : IBaseFieldEx {
        
        /// <summary>
        /// Returns a VARIANT_BOOL converted to bool. It is paired with UnLockObject under DispId 3,
        /// which returns nothing, so a caller that gets true must call UnLockObject itself because
        /// nothing here releases the lock automatically.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        /// <summary>
        /// Post, Refresh and Undo take no arguments and act on the state the server keeps for this
        /// object. The order a caller uses, for example setting fields and then calling Post,
        /// determines what is sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Post();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Marshalled as Interface rather than IDispatch, so the runtime wraps the returned pointer
        /// directly as the List interface type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        List BusinessProcesses();
        
        /// <summary>
        /// A read-only indexed property keyed by an int entity type. The In attribute only fixes
        /// the direction of a value that is already passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        object get_ExtendedStorage([System.Runtime.InteropServices.InAttribute()] int nEntityType);
        
        /// <summary>
        /// Passes bsData to the server as an in-only BSTR. Nothing comes back, so failures surface
        /// only as COM exceptions raised from the returned HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeletePicture([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsData);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so whatever data it uses must already be present
        /// on the object when it is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStepsData();
    }
    
    /// <summary>
    /// Hidden factory interface extending IBaseFactory. IComponentFolderFactory and
    /// IConditionFactory repeat its first members with the same DispIds 1, 3, 4 and 7, but each has
    /// its own Guid, so a wrapped object must be cast to the specific one it implements.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A4CEDAE3-5E32-43FC-9D39-FDA737799A1E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComponentFactory : IBaseFactory {
        
        /// <summary>
        /// Filter is passed as a BSTR and the result is wrapped as the List interface. Any filter
        /// syntax is interpreted by the server alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        List NewList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filter);
        
        /// <summary>
        /// ItemData goes in as a VARIANT and the new item comes back as an IDispatch-wrapped
        /// object. Callers cast that result to the matching entity interface, such as IComponent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object AddItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemData);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemKey);
        
        /// <summary>
        /// A per-field indexed property of type short, read by field name. set_FetchLevel shares
        /// DispId 7, with the name first and the short value last.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        short get_FetchLevel([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_FetchLevel(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, 
                    [System.Runtime.InteropServices.InAttribute()] short pVal);
        
        /// <summary>
        /// TypeLibFunc 64 is the FHidden function flag. Unlike the other getters here it is not
        /// SpecialName and returns void, and it delivers the item through a ref IDispatch
        /// parameter. The caller must pass an assignable variable, whose value is marshalled in and
        /// replaced by the server's result on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void get_ItemFromServer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemKey, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] ref object pItem);
        
        /// <summary>
        /// Returns a VARIANT_BOOL verdict and sends back a BSTR through the out parameter. The out
        /// string is assigned from whatever BSTR the server writes, so callers should not assume it
        /// is non-null when the result is true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsComponentNameValid([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsName, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pbsErrorString);
    }
    
    /// <summary>
    /// Has the same five entity members and DispIds as IComponent, 2, 3, 6, 7 and 8, but under its
    /// own Guid, so a folder object must be cast to this interface rather than to IComponent.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7A6F279C-7729-4394-B5BB-BC3E8902DA56")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComponentFolder : IBaseFieldEx {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Post();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
    }
    
    /// <summary>
    /// Folder factory: it repeats the shared factory members, then adds tree navigation and grouped
    /// lists from DispId 8 to 13.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D6F05DAE-7F99-4FE0-9432-D48CAC4BA16E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComponentFolderFactory : IBaseFactory {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        List NewList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filter);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object AddItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemData);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemKey);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        short get_FetchLevel([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_FetchLevel(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, 
                    [System.Runtime.InteropServices.InAttribute()] short pVal);
        
        /// <summary>
        /// Returns an IDispatch-wrapped object. Callers cast it, typically to IComponentFolder, and
        /// a failed QueryInterface shows up as InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Root();
        
        /// <summary>
        /// Maps an int folder ID to a BSTR path, and FolderByPath under DispId 10 maps a path
        /// string back to a folder object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string FolderPath([System.Runtime.InteropServices.InAttribute()] int folderId);
        
        /// <summary>
        /// The path is sent in-only as a BSTR. Whether a path with no matching folder yields null
        /// or a COM exception is decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object FolderByPath([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Typed as List and marshalled as Interface, like NewList, so no cast is needed on the
        /// result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        List UnattachedComponents();
        
        /// <summary>
        /// Templates and Obsolete both return untyped IDispatch wrappers, so callers must cast or
        /// late-bind before using them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Templates();
        
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Obsolete();
    }
    
    /// <summary>
    /// Hidden dual interface extending IBaseParam, with the same lock and Post/Refresh/Undo members
    /// under DispIds 2, 3, 6, 7 and 8.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F65AD9CD-D5A3-4EC5-8904-017E4E9D2351")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComponentParam : IBaseParam {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Post();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
    }
    
    /// <summary>
    /// Non-hidden (flags 4160) interface extending IBaseField. Beyond the shared entity members it
    /// adds Validate under DispId 16.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6687454E-8D1A-462E-BFDE-E342BFF132D3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IComponentStep : IBaseField {
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Post();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a validation outcome can only surface as a
        /// COM exception raised from the returned HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Validate();
    }
    
    /// <summary>
    /// Non-hidden factory extending IBaseFactory. After the shared NewList, AddItem, RemoveItem and
    /// FetchLevel members it adds Save under DispId 8.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8C63633A-6537-41B5-93A3-982823DE8689")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IConditionFactory : IBaseFactory {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        List NewList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filter);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object AddItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemData);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object ItemKey);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        short get_FetchLevel([System.Runtime.InteropServices.InAttribute()]
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_FetchLevel(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, 
                    [System.Runtime.InteropServices.InAttribute()] short pVal);
        
        /// <summary>
        /// Takes no arguments. Any items added or removed through this factory reach Save only if
        /// they are held on the same server object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
    }
    
    /// <summary>
    /// Standalone interface with no base interface and a single member at DispId 2.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C5DF6450-F927-425A-A293-3A5CF0EBE56D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICoverable {
        
        /// <summary>
        /// Req is marshalled as a VARIANT, so the caller's boxed value chooses its variant type,
        /// while RequirementFilter goes as a BSTR. Recursive is a bool, which marshals by default
        /// as VARIANT_BOOL on COM interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CoverRequirementEx(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Req, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string RequirementFilter, 
                    [System.Runtime.InteropServices.InAttribute()] bool Recursive);
    }
    
    /// <summary>
    /// Standalone interface whose four members each take an int ID, and two of them also take a
    /// BSTR filter. Their DispIds run from 2 to 5 in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F061ABB7-A65F-4146-8621-5A8B04C87B8D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICoverableReq {
        
        /// <summary>
        /// Both of the first two methods pass a single int ID by value. They differ only in which
        /// server function, and therefore which DispId and slot, receives it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddTestInstanceToCoverage([System.Runtime.InteropServices.InAttribute()] int TestInstanceID);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddTestToCoverage([System.Runtime.InteropServices.InAttribute()] int TestId);
        
        /// <summary>
        /// Pairs a test-set ID with a filter string for the instances within it. The filter is sent
        /// as an in-only BSTR and read only by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddTestsFromTestSetToCoverage(
                    [System.Runtime.InteropServices.InAttribute()] int TestSetID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TestInstanceFilter);
        
        /// <summary>
        /// Same shape as AddTestsFromTestSetToCoverage, an int ID followed by a BSTR filter, but it
        /// reaches a different slot at DispId 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddSubjectToCoverage(
                    [System.Runtime.InteropServices.InAttribute()] int SubjectID, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TestFilter);
    }
    
    /// <summary>
    /// Non-hidden interface extending IBaseField, exposing only the shared entity members
    /// LockObject, UnLockObject, Post, Refresh and Undo.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BCF7E6D7-4281-40FA-923B-32DFA90715D7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ICoverageEntity : IBaseField {
        
        /// <summary>
        /// As on the other entity interfaces, a true result from LockObject leaves the lock to be
        /// released by an explicit UnLockObject call under DispId 3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LockObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnLockObject();
        
        /// <summary>
        /// Post, Refresh and Undo under DispIds 6, 7 and 8 take no arguments, so the state they act
        /// on has to be prepared beforehand on the same object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Post();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
    }
}
