/*
 * Declares managed views of COM interfaces so .NET code can call into an external COM type
 * library. No method bodies exist: the runtime builds a proxy for each interface, found by its
 * GUID. Each interface is dual, so a call can go through the vtable or be late-bound through
 * IDispatch using the DispId on each member. Several interfaces repeat the same
 * LockObject/UnLockObject and Post/Refresh/Undo members under the same DispIds. The factory
 * interfaces return List objects and IDispatch items, and IRecordset adds cursor-style navigation
 * over column data.
 */
namespace TDAPIOLELib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// Only the lock pair is declared here, and other interfaces in this document reuse DispIds 2
    /// and 3 for the same names, so a late-bound caller reaches LockObject and UnLockObject the
    /// same way on any of them.
    /// </summary>
    [ComImport]
    [Guid("260EDCFF-BF72-4146-BC41-5B2280652ED0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IObjectLockingSupport
    {
        [DispId(2)]
        bool LockObject();
        [DispId(3)]
        void UnLockObject();
    }

    /// <summary>
    /// For early-bound calls, the declaration order sets the vtable slot of each member. Inserting
    /// or reordering members makes calls land on the wrong COM method, while IDispatch calls are
    /// matched by DispId and are not affected.
    /// </summary>
    [ComImport]
    [Guid("B3468A97-FD4C-4A05-9E49-1FD0ED7FD9E2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IHostGroup : IBaseFieldEx
    {
        [DispId(2)]
        bool LockObject();
        [DispId(3)]
        void UnLockObject();
        [DispId(6)]
        void Post();
        [DispId(7)]
        void Refresh();
        [DispId(8)]
        void Undo();
        /// <summary>
        /// Val is marshalled as a VARIANT, so any value that converts to a VARIANT can be passed;
        /// the COM object decides which kinds it accepts.
        /// </summary>
        [DispId(15)]
        void AddHost([In][MarshalAs(UnmanagedType.Struct)] object Val);
        [DispId(16)]
        void RemoveHost([In][MarshalAs(UnmanagedType.Struct)] object Val);
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList();
    }

    /// <summary>
    /// Factory members share DispIds 1, 3, 4 and 7 with ILinkFactory and IReqCoverageFactory, so
    /// late-bound code can drive all three the same way.
    /// </summary>
    [ComImport]
    [Guid("FA8C3437-3B5B-4246-B775-523DEEB2734A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IHostGroupFactory : IBaseFactory
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);
        [DispId(4)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);

        /// <summary>
        /// C# cannot declare indexed properties, so the COM property FetchLevel, indexed by
        /// FieldName, is imported as a get_/set_ method pair sharing DispId 7. InternalCall leaves
        /// the implementation to the runtime's COM stub.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short get_FetchLevel([In][MarshalAs(UnmanagedType.BStr)] string FieldName);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FetchLevel([In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In] short pVal);

        /// <summary>
        /// This is a separate DispId 8 entry next to RemoveItem at DispId 4; the two are distinct
        /// COM members even though both take a VARIANT.
        /// </summary>
        [DispId(8)]
        void RemoveHost([In][MarshalAs(UnmanagedType.Struct)] object Host);
    }

    [ComImport]
    [Guid("3A6DFEA9-5E15-4E8F-B480-2B025730F7BD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IImport
    {
        /// <summary>
        /// The column list comes back through an out BSTR rather than a return value. The parameter
        /// name bstrResourceeName is kept exactly as the type library spells it.
        /// </summary>
        [DispId(1)]
        void GetColumnNames([MarshalAs(UnmanagedType.BStr)] out string bstrpColumns, [In][MarshalAs(UnmanagedType.BStr)] string bstrResourceeName);
        /// <summary>
        /// bstrpData is passed by reference as a BSTR, so the callee can replace the caller's
        /// string, and the caller should read it again after the call.
        /// </summary>
        [DispId(2)]
        void ImportData([MarshalAs(UnmanagedType.BStr)] string bstrColumnNames, [MarshalAs(UnmanagedType.BStr)] ref string bstrpData);
    }

    [ComImport]
    [Guid("79CFC0C1-7BB6-48CE-BC47-8074DDBCA542")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILink : IBaseField
    {
        [DispId(2)]
        bool LockObject();
        [DispId(3)]
        void UnLockObject();
        [DispId(6)]
        void Post();
        [DispId(7)]
        void Refresh();
        [DispId(8)]
        void Undo();
    }

    [ComImport]
    [Guid("49B715FA-458E-46EA-A171-0E0BFB38B3AF")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILinkFactory : IBaseFactory
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);
        [DispId(4)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short get_FetchLevel([In][MarshalAs(UnmanagedType.BStr)] string FieldName);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FetchLevel([In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In] short pVal);
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach walk the COM collection through the GetEnumerator
    /// member below.
    /// </summary>
    [ComImport]
    [Guid("F73CCC7B-05FA-4FD7-8FAA-B53DFFFE22DC")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IList : IEnumerable
    {
        [DispId(2)]
        void Add([MarshalAs(UnmanagedType.Struct)] object vNew);
        [DispId(3)]
        void Remove(int Index);
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and it must load at run time or enumeration throws. The
        /// new keyword hides IEnumerable.GetEnumerator so this COM-bound version is the one used.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(5)]
        void Insert(int Pos, [MarshalAs(UnmanagedType.Struct)] object vNew);
        [DispId(6)]
        void Swap(int Pos1, int Pos2);
    }

    [ComImport]
    [Guid("AE1410CC-D940-4356-A926-6DF6C1F45AED")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IParam
    {
        /// <summary>
        /// Only getters are declared for ParamName, ParamIndex and ParamType, so these are
        /// read-only indexed properties from .NET.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ParamName(int Index);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_ParamIndex([MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// InitialValue travels as a VARIANT, so its runtime type is whatever the caller passes.
        /// </summary>
        [DispId(5)]
        void AddParam([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.Struct)] object InitialValue);

        [DispId(6)]
        void DeleteParam([MarshalAs(UnmanagedType.Struct)] object Key);

        [DispId(7)]
        void DeleteParams();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_ParamType(int Index);
    }

    [ComImport]
    [Guid("59A79946-0678-4E59-B4B0-9967E4314CCA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProjectProperties
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ParamName([In] int ParamIndex);
        [DispId(4)]
        bool get_IsParam([In][MarshalAs(UnmanagedType.BStr)] string ParamName);
    }

    /// <summary>
    /// FHidden only hides the interface from type-library browsers; it can still be called
    /// normally.
    /// </summary>
    [ComImport]
    [Guid("E0C8D290-50AF-4811-A5FB-3ED5B78B99F3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IRTParam : IBaseParam
    {
        [DispId(2)]
        bool LockObject();
        [DispId(3)]
        void UnLockObject();
        [DispId(6)]
        void Post();
        [DispId(7)]
        void Refresh();
        [DispId(8)]
        void Undo();
    }

    /// <summary>
    /// The column members are redeclared with new so that they occupy slots in this interface's own
    /// vtable under the same DispIds 3 to 5 as the IColumnInfo members they hide.
    /// </summary>
    [ComImport]
    [Guid("025854DA-9D81-40E8-853D-F4EA33073A77")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRecordset : IColumnInfo
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int get_ColType(int Index);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string get_ColName(int Index);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int get_ColIndex([MarshalAs(UnmanagedType.BStr)] string Name);

        // Note: this is the indexer property
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_FieldValue([MarshalAs(UnmanagedType.Struct)] object FieldKey);
        /// <summary>
        /// The setter shares DispId 0, the COM default-member id, with the getter above. Both take
        /// FieldKey as a VARIANT.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FieldValue([MarshalAs(UnmanagedType.Struct)] object FieldKey, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(11)]
        void First();
        [DispId(12)]
        void Next();
        [DispId(13)]
        void Prev();
        [DispId(14)]
        void Last();
        /// <summary>
        /// Clone returns a bare IDispatch object, so the caller has to cast it to the interface it
        /// needs.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Clone();
        /// <summary>
        /// Range defaults to 0 through DefaultParameterValue. Low and High are Optional with no
        /// stated default, so a C# call of Refresh() sends Range=0, Low=0 and High=0.
        /// </summary>
        [DispId(16)]
        void Refresh([In][Optional][DefaultParameterValue(0)] int Range, [In][Optional] int Low, [In][Optional] int High);
    }

    [ComImport]
    [Guid("4592C936-2524-4D05-9978-95901EDE0A54")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IReq : IBaseFieldExMail
    {
        [DispId(2)]
        bool LockObject();
        [DispId(3)]
        void UnLockObject();
        [DispId(6)]
        void Post();
        [DispId(7)]
        void Refresh();
        [DispId(8)]
        void Undo();
        /// <summary>
        /// The optional values are applied by the C# compiler at the call site, so Mail(to) sends
        /// an empty Cc, Option 0, and an empty subject and comment.
        /// </summary>
        [DispId(14)]
        void Mail([In][MarshalAs(UnmanagedType.BStr)] string SendTo, [In][MarshalAs(UnmanagedType.BStr)] string SendCc = "", [In] int Option = 0, [In][MarshalAs(UnmanagedType.BStr)] string Subject = "", [In][MarshalAs(UnmanagedType.BStr)] string Comment = "");
        [DispId(24)]
        int AddCoverage([In] int TestId, [In] int Order);
        [DispId(25)]
        int AddCoverageEx([In] int SubjectID, [In] int Order);
        /// <summary>
        /// vTest is a VARIANT. Recursive is false unless the caller passes true.
        /// </summary>
        [DispId(26)]
        void RemoveCoverage([In][MarshalAs(UnmanagedType.Struct)] object vTest, [In][Optional][DefaultParameterValue(false)] bool Recursive);
        /// <summary>
        /// Recursive defaults to false when omitted, as it does in GetCoverListByFilter.
        /// </summary>
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List GetCoverList([In][Optional][DefaultParameterValue(false)] bool Recursive);
        [DispId(31)]
        void Move(int NewFatherId, int NewOrder);
        /// <summary>
        /// TestFilter is passed to the COM side unchanged as a BSTR; its syntax is defined there.
        /// </summary>
        [DispId(35)]
        int AddCoverageByFilter([In] int SubjectID, [In] int Order, [In][MarshalAs(UnmanagedType.BStr)] string TestFilter);
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List GetCoverListByFilter([In][MarshalAs(UnmanagedType.BStr)] string TestFilter, [In][Optional][DefaultParameterValue(false)] bool Recursive);
    }

    /// <summary>
    /// The inherited factory members are redeclared in the same order and with the same DispIds as
    /// in the other factories, so early-bound calls through this interface hit the expected slots.
    /// </summary>
    [ComImport]
    [Guid("3F004630-2A1E-4E7A-9133-6A0EA826C48F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IReqCoverageFactory : ICoverageFactory
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);
        [DispId(4)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short get_FetchLevel([In][MarshalAs(UnmanagedType.BStr)] string FieldName);
        /// <summary>
        /// As in the other factories, set_FetchLevel shares DispId 7 with the getter above, so
        /// together they form one indexed property.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FetchLevel([In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In] short pVal);
    }
}
