/*
 * Declares ITestSet, a COM interface extending IBaseFieldEx, whose members lock and unlock the
 * object, post, refresh and undo changes, start and purge executions, reset the set, check test
 * instances and build the same family of graph objects as ITestFactory. Each member is an
 * InternalCall stub that the runtime forwards to the native object named by the Guid. Strings are
 * marshalled as BSTR, and VARIANT or IDispatch carries the loosely typed values. The graph
 * builders keep ITestFactory's parameter lists but have their own DispIds (18, 19, 25, 26 and 29),
 * so late-bound callers must use this interface's numbers, not the factory's.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace TDAPIOLELib
{
    /// <summary>
    /// TypeLibType 4160 marks the interface as dual and dispatchable, and because slots follow
    /// declaration order, moving members here changes which native method each call reaches.
    /// </summary>
    [Guid("5BBB5891-F832-497C-BE92-76A242809E67")]
    [TypeLibType(4160)]
    [ComImport]
    public interface ITestSet : IBaseFieldEx
    {
        /// <summary>
        /// LockObject returns its outcome as a bool from the native call, while UnLockObject
        /// returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool LockObject();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void UnLockObject();

        /// <summary>
        /// Post, Refresh and Undo take no arguments and return nothing, so a failure can only
        /// appear as a COMException raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Post();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Undo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildSummaryGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string XAxisField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MajorSkip, [In, Optional, DefaultParameterValue(1)] int MinorSkip, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        /// <summary>
        /// ServerName is passed as a BSTR, and the started execution comes back late-bound as
        /// IDispatch, to be used through its own members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object StartExecution([In, MarshalAs(UnmanagedType.BStr)] string ServerName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void PurgeExecutions();

        /// <summary>
        /// BuildTrendGraph and BuildPerfGraph share one parameter list, so only the DispId decides
        /// which native graph builder runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildTrendGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildPerfGraph([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);

        /// <summary>
        /// DeleteRuns uses default COM bool marshalling, so it reaches the native side as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        void ResetTestSet([In] bool DeleteRuns);

        /// <summary>
        /// Both TestIDs and the result are single BSTRs, so any set of IDs has to travel as one
        /// string in each direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckTestInstances([In, MarshalAs(UnmanagedType.BStr)] string TestIDs);

        /// <summary>
        /// Called with only a group field, this sends ByHistory true, MajorSkip 0, MinorSkip 1,
        /// MaxCols 0, no Filter or FRDate, and false for ForceRefresh and ShowFullPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BuildProgressGraphEx([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string GroupByField, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string SumOfField, [In, Optional, DefaultParameterValue(true)] bool ByHistory, [In, Optional, DefaultParameterValue(0)] int MajorSkip, [In, Optional, DefaultParameterValue(1)] int MinorSkip, [In, Optional, DefaultParameterValue(0)] int MaxCols, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FRDate, [In] bool ForceRefresh = false, [In] bool ShowFullPath = false);
    }
}
