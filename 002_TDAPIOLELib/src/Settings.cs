/*
 * Declares COM contracts for settings grouped by category. Open and Refresh take a category name,
 * Close takes nothing, and DeleteValue takes only a value name. ISettings2 extends ISettings with
 * get_IsSystem. It redeclares every base member so the inherited slots keep their order ahead of
 * the new one in its vtable.
 */
namespace TDAPIOLELib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;

	#region ISettings Interface
	[Guid("55110A8D-110B-460C-9D28-F8B4BCF3DFF0")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface ISettings
	{
		/// <summary>
		/// The dispatch IDs are not consecutive, so no ID can be worked out from a member's
		/// position in the declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		void Open([MarshalAs(UnmanagedType.BStr)] string Category);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void Close();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		void DeleteCategory([MarshalAs(UnmanagedType.BStr)] string Category);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		void DeleteValue([MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		void Post();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		void Refresh([MarshalAs(UnmanagedType.BStr)] string Category);
	};
	#endregion

	#region ISettings2 Interface
	[Guid("B761098B-AC59-4C3D-A427-D09231A402B8")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface ISettings2 : ISettings
	{
		/// <summary>
		/// These must keep the order and dispatch IDs used in ISettings. get_IsSystem is declared
		/// last so that it occupies the slot after them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		new void Open([MarshalAs(UnmanagedType.BStr)] string Category);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		new void Close();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		new void DeleteCategory([MarshalAs(UnmanagedType.BStr)] string Category);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		new void DeleteValue([MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		new void Post();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		new void Refresh([MarshalAs(UnmanagedType.BStr)] string Category);

		/// <summary>
		/// A property getter that takes an argument, written as a method because a C# interface
		/// cannot declare a parameterized property. The caller passes the value's name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(9)]
		bool get_IsSystem([MarshalAs(UnmanagedType.BStr)] string Name);
	};
	#endregion
}
