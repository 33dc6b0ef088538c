/*
 * Declares a COM contract that exchanges items as a clipboard string. CopyToClipBoard returns that
 * string as a BSTR, and PasteFromClipBoard takes one back along with a target ID, a mode and an
 * order position.
 */
namespace TDAPIOLELib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	#region ISupportCopyPaste Interface
	[Guid("EBB38286-D5A3-41DD-9EBA-F2791C10522F")]
	[InterfaceType((short)1)]
	[ComImport]
	public interface ISupportCopyPaste
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PasteFromClipBoard([In, MarshalAs(UnmanagedType.BStr)] string ClipboardData, [In, MarshalAs(UnmanagedType.BStr)] string TargetID = "", [In] int Mode = 0, [In] int OrderID = -1);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CopyToClipBoard([In, MarshalAs(UnmanagedType.BStr)] string IDSFilter, [In] int Mode = 0, [In, MarshalAs(UnmanagedType.BStr)] string Path = "");
	};
	#endregion
}
