/*
 * Declares a COM interface so managed code can call an unmanaged factory object. Each call goes
 * through a runtime stub to the native object, with no managed body. Strings cross as BSTRs and
 * item data and keys as VARIANTs. Most results come back as bare IDispatch objects that callers
 * cast or use late-bound; only NewList and FindSimilarBugs return the typed List interface.
 */
namespace TDAPIOLELib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with Guid means the runtime only wraps an existing COM object. Casting to this
    /// type issues QueryInterface for that GUID, so changing the Guid makes such casts fail with
    /// InvalidCastException. TypeLibType 0x1040 marks the interface dual and dispatchable.
    /// </summary>
    [ComImport, Guid("E46670F8-B7CE-4DA6-AC5F-AE1FB9181337"), TypeLibType((short) 0x1040)]
    public interface IBugFactory : IBaseFactoryEx
    {
        /// <summary>
        /// Failing HRESULTs from any of these calls surface as exceptions, because no signature
        /// uses PreserveSig.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        List NewList([MarshalAs(UnmanagedType.BStr)] string Filter);

        /// <summary>
        /// ItemData here and ItemKey in RemoveItem are VARIANTs (UnmanagedType.Struct on object),
        /// so an int, a string or any other value the marshaller can convert may be passed.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object AddItem([MarshalAs(UnmanagedType.Struct)] object ItemData);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveItem([MarshalAs(UnmanagedType.Struct)] object ItemKey);

        /// <summary>
        /// The getter and setter share DispId 7, making them the read and write halves of one
        /// property indexed by field name. Late-bound callers see a single FetchLevel property.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_FetchLevel([In, MarshalAs(UnmanagedType.BStr)] string FieldName);

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_FetchLevel([In, MarshalAs(UnmanagedType.BStr)] string FieldName, [In] short pVal);

        /// <summary>
        /// Omitted optional arguments are sent as their declared defaults: empty strings for
        /// SendCc, Subject and Comment, and 0 for Option.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Mail([In, MarshalAs(UnmanagedType.Struct)] object Items, [MarshalAs(UnmanagedType.BStr), In] string SendTo, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string SendCc, [Optional, DefaultParameterValue(0), In] int Option, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Subject, [Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), In] string Comment);

        /// <summary>
        /// Filter is optional with no default, so a C# caller that omits it passes Type.Missing,
        /// which the marshaller sends as a missing-parameter VARIANT rather than null. The other
        /// omitted arguments take their declared defaults, for example MaxCols 0 and both flags
        /// false.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildSummaryGraph([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string XAxisField, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string GroupByField, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SumOfField, [Optional, DefaultParameterValue(0), In] int MaxCols, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filter, [Optional, DefaultParameterValue(false), In] bool ForceRefresh, [Optional, DefaultParameterValue(false), In] bool ShowFullPath);

        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildAgeGraph([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string GroupByField, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SumOfField, [Optional, DefaultParameterValue(0), In] int MaxAge, [Optional, DefaultParameterValue(0), In] int MaxCols, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filter, [Optional, DefaultParameterValue(false), In] bool ForceRefresh, [Optional, DefaultParameterValue(false), In] bool ShowFullPath);

        /// <summary>
        /// ByHistory defaults to true and MinorSkip to 1, unlike the other graph builders, where
        /// every flag defaults to false and every count to 0.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraph([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string GroupByField, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SumOfField, [Optional, DefaultParameterValue(true), In] bool ByHistory, [Optional, DefaultParameterValue(0), In] int MajorSkip, [Optional, DefaultParameterValue(1), In] int MinorSkip, [Optional, DefaultParameterValue(0), In] int MaxCols, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional, DefaultParameterValue(false), In] bool ForceRefresh, [Optional, DefaultParameterValue(false), In] bool ShowFullPath);

        /// <summary>
        /// When omitted, SimilarityRatio is sent as 10.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        List FindSimilarBugs([MarshalAs(UnmanagedType.BStr)] string Pattern, [Optional, DefaultParameterValue(10), In] int SimilarityRatio);

        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildTrendGraph([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string GroupByField, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SumOfField, [Optional, DefaultParameterValue(0), In] int MaxCols, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional, DefaultParameterValue(false), In] bool ForceRefresh, [Optional, DefaultParameterValue(false), In] bool ShowFullPath);

        /// <summary>
        /// TypeLibFunc 0x40 marks this method hidden in the type library, but it stays callable
        /// through this interface and by DispId 14.
        /// </summary>
        [DispId(14), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildPerfGraph([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string GroupByField, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string SumOfField, [Optional, DefaultParameterValue(0), In] int MaxCols, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FRDate, [Optional, DefaultParameterValue(false), In] bool ForceRefresh, [Optional, DefaultParameterValue(false), In] bool ShowFullPath);
    }
}
