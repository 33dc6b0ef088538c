/*
 * Declares a COM dual interface for calling an unmanaged requirement factory from managed code.
 * Through it, callers can list, add and remove items, read and set fetch levels per field, mail
 * items, query parent/child trees and build graph objects. Each call goes through runtime interop
 * straight to the COM object: strings travel as BSTRs, arguments typed object with Struct
 * marshaling travel as VARIANTs, and results come back as IDispatch or List pointers. Optional
 * parameters carry their defaults in attributes, so C# callers may leave trailing arguments out.
 * The interface holds no managed state.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4160 is FDual plus FDispatchable, so members are reachable both by vtable slot
    /// and by the dispatch IDs below. The runtime builds a ComImport interface's vtable only from
    /// the members declared in it, in declaration order, not from its base. Reordering, inserting
    /// or removing a member therefore shifts slots and routes calls to the wrong unmanaged method.
    /// The Guid is the interface ID requested when a COM object is cast to this type.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("1F73BDFF-AC15-47FF-8264-88ADE733AAB7")]
    [ComImport()]
    public interface IReqFactory2 : IReqFactory {
        
        /// <summary>
        /// The filter string is passed as a BSTR, and the returned interface pointer is wrapped by
        /// the interop layer and typed as List.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);
        
        /// <summary>
        /// ItemData is marshaled as a VARIANT, so any value the interop layer can turn into a
        /// VARIANT may be passed. The new item comes back as a bare IDispatch reference that the
        /// caller must cast to the interface it needs.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);
        
        /// <summary>
        /// ItemKey is also a VARIANT. The method is not PreserveSig, so a failing HRESULT from the
        /// COM object is raised as an exception instead of being returned.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);
        
        /// <summary>
        /// get_FetchLevel and set_FetchLevel share dispatch ID 7 because they are the get and put
        /// halves of one property indexed by field name. C# cannot declare indexed COM properties,
        /// so the property appears as two methods.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I2)]
        short get_FetchLevel([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        /// The level is marshaled as I2, a 16-bit signed value from -32768 to 32767, so a wider int
        /// needs an explicit cast to short before it can be passed.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_FetchLevel([In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.I2)] short pVal);
        
        /// <summary>
        /// Only Items (a VARIANT) and SendTo are required. For example, Mail(items, to) is sent
        /// with SendCc "", Option 0, Subject "" and Comment "" filled in from the default
        /// attributes.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Mail([In()] [MarshalAs(UnmanagedType.Struct)] object Items, [In()] [MarshalAs(UnmanagedType.BStr)] string SendTo, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SendCc, [Optional()] [In()] [DefaultParameterValue(0)] int Option, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Subject, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string Comment);
        
        /// <summary>
        /// FatherID is a 32-bit int. GetFilteredChildrenList at the end of the interface takes the
        /// same FatherID plus an optional ITDFilter.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List GetChildrenList([In()] int FatherID);
        
        /// <summary>
        /// Mode defaults to 0 and Limit to 100, so Find(root, field, pattern) is sent as Find(root,
        /// field, pattern, 0, 100).
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List Find([In()] int StartRootID, [In()] [MarshalAs(UnmanagedType.BStr)] string FieldName, [In()] [MarshalAs(UnmanagedType.BStr)] string Pattern, [Optional()] [In()] [DefaultParameterValue(0)] int Mode, [Optional()] [In()] [DefaultParameterValue(100)] int Limit);
        
        /// <summary>
        /// Every parameter is optional: strings default to empty, MaxCols to 0 and both flags to
        /// false. Filter has no DefaultParameterValue, so when it is left out C# passes
        /// Type.Missing, which the marshaler sends as a VARIANT marking the argument as not
        /// supplied. The graph comes back as IDispatch.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildSummaryGraph([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string XAxisField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath);
        
        /// <summary>
        /// Unlike the other graph methods, ByHistory defaults to true and MinorSkip to 1.
        /// BuildProgressGraph() is therefore sent as ("", "", true, 0, 1, 0, missing, missing,
        /// false, false), with FRDate, like Filter, arriving as Type.Missing.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraph([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(true)] bool ByHistory, [Optional()] [In()] [DefaultParameterValue(0)] int MajorSkip, [Optional()] [In()] [DefaultParameterValue(1)] int MinorSkip, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath);
        
        /// <summary>
        /// BuildTrendGraph and BuildPerfGraph have identical parameter lists and defaults. Only the
        /// dispatch ID and vtable slot tell them apart, so swapping one for the other still
        /// compiles but calls a different unmanaged method.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildTrendGraph([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildPerfGraph([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath);
        
        /// <summary>
        /// Each Ex method repeats the parameter list of the method whose dispatch ID is four lower
        /// (15 matches 11, 16 matches 12, and so on) and appends ShowNullParents, which defaults to
        /// false.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildSummaryGraphEx([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string XAxisField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowNullParents);
        
        /// <summary>
        /// The ByHistory true and MinorSkip 1 defaults carry over here, and a caller passing
        /// arguments by position must supply ShowNullParents as the eleventh argument.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraphEx([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(true)] bool ByHistory, [Optional()] [In()] [DefaultParameterValue(0)] int MajorSkip, [Optional()] [In()] [DefaultParameterValue(1)] int MinorSkip, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowNullParents);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildTrendGraphEx([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowNullParents);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildPerfGraphEx([Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string GroupByField, [Optional()] [In()] [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string SumOfField, [Optional()] [In()] [DefaultParameterValue(0)] int MaxCols, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Filter, [Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional()] [In()] [DefaultParameterValue(false)] bool ForceRefresh, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowFullPath, [Optional()] [In()] [DefaultParameterValue(false)] bool ShowNullParents);
        
        /// <summary>
        /// Filter is typed ITDFilter and defaults to null, so GetFilteredChildrenList(id) passes a
        /// null interface pointer instead of the missing VARIANT that the graph methods send.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List GetFilteredChildrenList([In()] int FatherID, [Optional()] [In()] [MarshalAs(UnmanagedType.Interface), DefaultParameterValue(null)] ITDFilter Filter);
    }
}
