/*
 * Declares a COM contract for a chat session over named rooms: connect to a room, post a message,
 * switch rooms or disconnect.
 */
namespace TDAPIOLELib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	#region ITDChat Interface
	[Guid("D323F3D1-837E-4C0F-9ACB-7CBCDDA557DC")]
	[ComImport]
	[TypeLibType(((short)4176))]
	public interface ITDChat
	{
		/// <summary>
		/// NewData comes back as a BSTR out parameter, here and in PutMessage. The marshaler copies
		/// it into a managed string and frees the native one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string ChatRoom, [MarshalAs(UnmanagedType.BStr)] out string NewData);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		void Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void PutMessage([In, MarshalAs(UnmanagedType.BStr)] string ChatMessage, [MarshalAs(UnmanagedType.BStr)] out string NewData);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		void ChangeChat([In, MarshalAs(UnmanagedType.BStr)] string NewChatRoom);
	};
	#endregion
}
