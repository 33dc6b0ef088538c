/*
 * Declares the COM interface ITestFactory, which the runtime binds to the native object identified
 * by the Guid attribute. It extends IBaseFactoryEx with members for creating lists, adding and
 * removing items, reading and setting a FetchLevel for each field, mailing items and building
 * several kinds of graph objects. Each member is marked InternalCall, so it has no managed body
 * and the runtime forwards each call to the native implementation. Strings travel as BSTR,
 * Struct-marked objects as VARIANT, and results come back as IDispatch or interface pointers.
 * TypeLibType 4160 combines the Dual and Dispatchable flags, so callers can reach the members
 * through the vtable or by DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace TDAPIOLELib
{
    /// <summary>
    /// For a ComImport interface the runtime lays out native slots in declaration order, so
    /// reordering, inserting or removing members here changes which native method each call
    /// reaches.
    /// </summary>
    [TypeLibType(4160)]
    [Guid("5BB6D957-669D-47B2-8324-981492EDC42E")]
    [ComImport]
    public interface ITestFactory : IBaseFactoryEx
    {
        /// <summary>
        /// Filter is passed as a BSTR, and the result comes back as the strongly typed List
        /// interface rather than a bare IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);

        /// <summary>
        /// ItemData is marshalled as a VARIANT, so the caller can pass any value type the native
        /// side accepts; the new item returns late-bound as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);

        /// <summary>
        /// ItemKey is also a VARIANT, which lets the caller pass whatever key type the native side
        /// understands.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);

        /// <summary>
        /// get_FetchLevel and set_FetchLevel share DispId 7 and are SpecialName, so together they
        /// form the getter and setter of one property indexed by FieldName; C# cannot declare such
        /// a parameterised property, so callers invoke the two methods directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(7)]
        short get_FetchLevel([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

        /// <summary>
        /// pVal is the new level for the named field, and get_FetchLevel reads it back when given
        /// the same FieldName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(7)]
        void set_FetchLevel([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] short pVal);

        /// <summary>
        /// Only Items and SendTo are required; when the others are omitted, the call sends empty
        /// strings for SendCc, Subject and Comment and 0 for Option.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Mail([In, MarshalAs(UnmanagedType.Struct)] object Items, [In, MarshalAs(UnmanagedType.BStr)] string SendTo, [In, MarshalAs(UnmanagedType.BStr)] string SendCc = "", [In] int Option = 0, [In, MarshalAs(UnmanagedType.BStr)] string Subject = "", [In, MarshalAs(UnmanagedType.BStr)] string Comment = "");

        /// <summary>
        /// In each graph builder, the omitted optional values default to empty strings, 0 and
        /// false, while Filter has no default value and may simply be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildSummaryGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string XAxisField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        /// <summary>
        /// On top of the summary-graph defaults, MajorSkip defaults to 0 and MinorSkip to 1, and
        /// FRDate may be omitted just like Filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MajorSkip, [In, Optional, DefaultParameterValue(1)] int MinorSkip, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        /// <summary>
        /// BuildTrendGraph and BuildPerfGraph take the same parameter list and differ only in
        /// DispId, and therefore in which native method they reach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildTrendGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildPerfGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        /// <summary>
        /// ByHistory defaults to true and comes before the skip values; for example,
        /// BuildProgressGraphEx("X") sends GroupByField X, an empty SumOfField, ByHistory true,
        /// MajorSkip 0, MinorSkip 1, MaxCols 0, no Filter or FRDate, and false for both trailing
        /// flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraphEx([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(true)] bool ByHistory, [In, Optional, DefaultParameterValue(0)] int MajorSkip, [In, Optional, DefaultParameterValue(1)] int MinorSkip, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);
    }
}
