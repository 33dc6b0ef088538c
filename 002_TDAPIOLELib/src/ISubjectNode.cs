/*
 * Declares the COM contract for a subject tree node. It takes over the general tree-node
 * operations and adds three of its own: removing a subject node, searching tests and moving the
 * node under a new parent. The redeclared members repeat the base interface's methods under the
 * same dispatch IDs. .NET does not place inherited methods in a derived COM interface's vtable, so
 * this declaration order must match the COM object's slot order.
 */
namespace TDAPIOLELib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	#region ISubjectNode Interface
	[Guid("0F500A37-F2F1-4079-9BE7-48C1DA715E27")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface ISubjectNode : ISysTreeNode
	{
		/// <summary>
		/// Inherited slots are redeclared first so that they come before the added ones. Moving or
		/// dropping any of them shifts every later slot, and calls then reach the wrong native
		/// method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new SysTreeNode AddNode([MarshalAs(UnmanagedType.BStr)] string NodeName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new List NewList();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new SysTreeNode FindChildNode([MarshalAs(UnmanagedType.BStr)] string ChildName);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		new void RemoveNode([MarshalAs(UnmanagedType.Struct)] object Node);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new List FindChildren([In, MarshalAs(UnmanagedType.BStr)] string Pattern, [In] bool MatchCase = false, [In, MarshalAs(UnmanagedType.BStr)] string Filter = "");

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(13)]
		new void Post();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		new void Refresh();

		/// <summary>
		/// C# compiles the DeleteTests default of false into each caller. Changing the default here
		/// affects a caller only once that caller is recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(16)]
		void RemoveSubjectNode([MarshalAs(UnmanagedType.Struct)] object Node, [In] bool DeleteTests = false);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		List FindTests([In, MarshalAs(UnmanagedType.BStr)] string Pattern, [In] bool MatchCase = false, [In, MarshalAs(UnmanagedType.BStr)] string Filter = "");

		/// <summary>
		/// Parent is passed as a VARIANT, so any value the runtime can wrap in one will compile.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(22)]
		void Move([In, MarshalAs(UnmanagedType.Struct)] object Parent);
	};
	#endregion
}
