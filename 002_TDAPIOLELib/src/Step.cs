/*
 * Declares COM contracts for a step and its parameters. IStep and IStep2 expose the locking,
 * posting, refreshing and undo methods of IBaseFieldEx under the same dispatch IDs. Each one
 * redeclares them because a .NET COM interface must list its inherited slots itself, and IStep2
 * adds no members of its own. IStepParams stands apart: it adds, deletes and clears parameters,
 * reads and writes their types, and saves or refreshes the set.
 */
namespace TDAPIOLELib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	#region IStep Interface
	[Guid("992BABA3-6360-4BD1-A337-B75F67BDB417")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface IStep : IBaseFieldEx
	{
		/// <summary>
		/// Only LockObject returns a result. UnLockObject returns nothing, so the caller learns
		/// only whether the lock call succeeded.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		new bool LockObject();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		new void UnLockObject();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		new void Post();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		new void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		new void Undo();
	};
	#endregion

	#region IStep2 Interface
	[Guid("5FF530DD-245E-4F97-A59F-3DE69FFCC55E")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface IStep2 : IStep
	{
		/// <summary>
		/// These use the same slots and IDs as IStep. Its own GUID lets callers query for this
		/// interface separately, and any added members would have to follow these.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		new bool LockObject();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		new void UnLockObject();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		new void Post();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		new void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		new void Undo();
	};
	#endregion

	#region IStepParams Interface
	[Guid("B4776982-5666-4075-99A3-0574EDA12EF2")]
	[ComImport]
	[TypeLibType(((short)4160))]
	public interface IStepParams
	{
		/// <summary>
		/// vParam is marshaled as a VARIANT, so these methods accept anything the runtime can wrap,
		/// such as a string or an int. get_ParamName, by contrast, takes only an int position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void ClearParam([In, MarshalAs(UnmanagedType.Struct)] object vParam);

		/// <summary>
		/// get_ParamType and set_ParamType share one dispatch ID. They are the get and put halves
		/// of one indexed COM property, split into methods because C# cannot declare properties
		/// with parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		[TypeLibFunc((short)(64))]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ParamType([In, MarshalAs(UnmanagedType.Struct)] object vParam);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		[TypeLibFunc((short)(64))]
		void set_ParamType([In, MarshalAs(UnmanagedType.Struct)] object vParam, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		bool get_ParamExist([In, MarshalAs(UnmanagedType.BStr)] string ParamName);

		/// <summary>
		/// Besides the returned BSTR, HasBaseValue comes back as a 16-bit VARIANT_BOOL, which the
		/// marshaler converts to a managed bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		[TypeLibFunc((short)(64))]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_BaseValue([In, MarshalAs(UnmanagedType.Struct)] object vParam, [MarshalAs(UnmanagedType.VariantBool)] out bool HasBaseValue);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_ParamName([In] int nPosition);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		int get_Type([In, MarshalAs(UnmanagedType.Struct)] object vParam);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(9)]
		void Save();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(10)]
		void Refresh();

		/// <summary>
		/// AddParam takes the type as a string, while get_Type on an existing parameter returns an
		/// int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(11)]
		void AddParam([In, MarshalAs(UnmanagedType.BStr)] string ParamName, [In, MarshalAs(UnmanagedType.BStr)] string ParamType);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(12)]
		void DeleteParam([In, MarshalAs(UnmanagedType.BStr)] string ParamName);
	};
	#endregion
}
