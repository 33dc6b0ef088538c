/*
 * Declares the base COM contract for a tree node: adding, finding, listing and removing child
 * nodes, plus Post and Refresh. ISubjectNode redeclares every member here under the same dispatch
 * IDs, so the two declarations must stay in step.
 */
namespace TDAPIOLELib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	#region ISysTreeNode Interface
	[Guid("8538CCBA-0B3E-481F-BB2B-14F0553CA146")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface ISysTreeNode
	{
		/// <summary>
		/// The dispatch IDs used here must match those on the redeclared copies in derived
		/// interfaces, because both copies name the same COM method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SysTreeNode AddNode([MarshalAs(UnmanagedType.BStr)] string NodeName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		List NewList();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SysTreeNode FindChildNode([MarshalAs(UnmanagedType.BStr)] string ChildName);

		/// <summary>
		/// The Struct marshaling passes the node as a VARIANT rather than as a typed interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		void RemoveNode([MarshalAs(UnmanagedType.Struct)] object Node);

		/// <summary>
		/// MatchCase and Filter are optional. Callers that omit them get false and an empty string
		/// compiled into the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		List FindChildren([In, MarshalAs(UnmanagedType.BStr)] string Pattern, [In] bool MatchCase = false, [In, MarshalAs(UnmanagedType.BStr)] string Filter = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(13)]
		void Post();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		void Refresh();
	};
	#endregion
}
