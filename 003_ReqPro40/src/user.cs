/*
 * Declares two COM interop views of the same user object, each bound to its own interface
 * identifier, so that a runtime-callable wrapper can be cast to either one and every call is
 * forwarded through COM. No member has a managed body: InternalCall hands each call to the
 * runtime, which marshals strings as BSTRs and reaches the object through its vtable, while the
 * DispId serves late-bound dispatch. Both interfaces list the same members with the same dispatch
 * ids but in a different order, and because slots follow declaration order, neither list may be
 * reordered or merged with the other.
 */
namespace ReqPro40
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;


	/// <summary>
	/// The Guid is the interface identifier the runtime asks the COM object for. With no
	/// InterfaceType attribute the interface is treated as dual, so the position of each member
	/// below fixes its vtable slot.
	/// </summary>
	[ComImport, Guid("BBD291B4-B71E-4877-9554-8ADEC7991939"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface User___v1
	{
		// Properties
		[DispId(0)]
		string ClassName { [DispId(0), TypeLibFunc((short)0x240), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		[DispId(0x6804000a)]
		enumInterfaceIdentifiers ClassID { [DispId(0x6804000a), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x68040009)]
		string ClassVersion { [DispId(0x68040009), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		[DispId(0x68040008)]
		string ClassDescription { [DispId(0x68040008), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		[DispId(0x68040004)]
		bool IsModified { [DispId(0x68040004), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x68040003)]
		int Key { [DispId(0x68040003), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x68040001)]
		string GUID { [DispId(0x68040001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		/// <summary>
		/// The authentication mode accessors are declared as plain get_/set_ methods marked
		/// SpecialName rather than as a C# property, so C# code calls get_AuthenticationMode() and
		/// set_AuthenticationMode(ref value) directly. In this interface the getter and setter sit
		/// apart, with IsUserAdmin, GroupKey, the indexer and Project between them, and that gap is
		/// part of the slot layout.
		/// </summary>
		[SpecialName, DispId(0x68040038), MethodImpl(MethodImplOptions.InternalCall)]
		enumAuthenticationMode get_AuthenticationMode();

		[DispId(0x6804004b)]
		bool IsUserAdmin { [DispId(0x6804004b), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x68040020)]
		int GroupKey { [DispId(0x68040020), MethodImpl(MethodImplOptions.InternalCall)]
			get; [DispId(0x68040020), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
			set; }

		/// <summary>
		/// IndexerName publishes this indexer as NewDiscussions to COM and other languages. Its
		/// single string argument is marked optional and is marshaled as a BSTR.
		/// </summary>
		[IndexerName("NewDiscussions"), DispId(0x68040011)]
		int this[[In, Optional, MarshalAs(UnmanagedType.BStr)] string sCheckDateTimeAfter] { [DispId(0x68040011), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x6804000d)]
		Project Project { [DispId(0x6804000d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
			get; }

		/// <summary>
		/// The ref parameter is marked In and Out, so the value is marshaled to the object and
		/// copied back after the call. Pass a variable that can take the returned value.
		/// </summary>
		[SpecialName, DispId(0x68040038), MethodImpl(MethodImplOptions.InternalCall)]
		void set_AuthenticationMode([In, Out] ref enumAuthenticationMode p0);

		// Methods
		[DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
		void Revert();

		[DispId(0x6804000c)]
		Application Application { [DispId(0x6804000c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
			get; }

		[DispId(0x68040021)]
		string EMailAddress { [DispId(0x68040021), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; [DispId(0x68040021), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)]
			set; }

		[DispId(0x6804001b)]
		int Permissions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6804001b)]
			get; }

		[DispId(0x6804001c)]
		string Name { [DispId(0x6804001c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; [DispId(0x6804001c), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [param: In]
			set; }

		[DispId(0x68040014)]
		string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68040014)] [return: MarshalAs(UnmanagedType.BStr)]
			get; [DispId(0x68040014), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)]
			set; }

		[DispId(0x6804001e)]
		bool IsActive { [DispId(0x6804001e), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		/// <summary>
		/// Takes the current password and then the new one twice, each as a BSTR. The result comes
		/// back as a VARIANT, which arrives as a boxed object whose runtime type is set by the
		/// callee, so callers must inspect it rather than assume a type.
		/// </summary>
		[DispId(0x6003002e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
		object ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string sCurrentPwd, [In, MarshalAs(UnmanagedType.BStr)] string sNewPwd, [In, MarshalAs(UnmanagedType.BStr)] string sVerifyNewPwd);

		/// <summary>
		/// This is a separate method from the set_AuthenticationMode accessor, with its own
		/// dispatch id. It takes the mode by value along with an optional login name.
		/// </summary>
		[DispId(0x6003004f), MethodImpl(MethodImplOptions.InternalCall)]
		void SetAuthenticationMode([In] enumAuthenticationMode eMode, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sUserLoginName);
	}


	/// <summary>
	/// Holds the same members as User___v1 with unchanged dispatch ids, and only their order
	/// differs. The two interfaces are therefore not interchangeable at the vtable level, so a
	/// wrapper must be cast to the one whose identifier the COM object answers to.
	/// </summary>
	[ComImport, Guid("B2FB4816-29D0-4F70-8ADD-FAF6E1CE7D46"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface User___v0
	{
		// Properties
		[DispId(0)]
		string ClassName { [TypeLibFunc((short)0x240), MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		[DispId(0x6804000a)]
		enumInterfaceIdentifiers ClassID { [DispId(0x6804000a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40)]
			get; }

		[DispId(0x68040009)]
		string ClassVersion { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(0x68040009)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		[DispId(0x68040008)]
		string ClassDescription { [DispId(0x68040008), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		[DispId(0x68040004)]
		bool IsModified { [DispId(0x68040004), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x68040003)]
		int Key { [DispId(0x68040003), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[DispId(0x68040001)]
		string GUID { [DispId(0x68040001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; }

		/// <summary>
		/// Here the authentication mode getter and setter are adjacent and come before IsUserAdmin,
		/// unlike in User___v1.
		/// </summary>
		[SpecialName, DispId(0x68040038), MethodImpl(MethodImplOptions.InternalCall)]
		enumAuthenticationMode get_AuthenticationMode();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68040038)]
		void set_AuthenticationMode([In, Out] ref enumAuthenticationMode p0);

		[DispId(0x6804004b)]
		bool IsUserAdmin { [DispId(0x6804004b), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		/// <summary>
		/// In this layout the indexer comes before GroupKey, the reverse of User___v1.
		/// </summary>
		[IndexerName("NewDiscussions"), DispId(0x68040011)]
		int this[[Optional, MarshalAs(UnmanagedType.BStr), In] string sCheckDateTimeAfter] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68040011)]
			get; }

		[DispId(0x68040020)]
		int GroupKey { [DispId(0x68040020), MethodImpl(MethodImplOptions.InternalCall)]
			get; [DispId(0x68040020), MethodImpl(MethodImplOptions.InternalCall)] [param: In]
			set; }

		[DispId(0x6804000d)]
		Project Project { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6804000d)] [return: MarshalAs(UnmanagedType.Interface)]
			get; }

		/// <summary>
		/// Revert follows Project directly here, whereas in User___v1 set_AuthenticationMode sits
		/// between them.
		/// </summary>
		[DispId(0x6003002d), MethodImpl(MethodImplOptions.InternalCall)]
		void Revert();

		[DispId(0x6804000c)]
		Application Application { [DispId(0x6804000c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
			get; }

		[DispId(0x68040021)]
		string EMailAddress { [DispId(0x68040021), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; [DispId(0x68040021), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)]
			set; }

		[DispId(0x6804001b)]
		int Permissions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6804001b)]
			get; }

		[DispId(0x6804001c)]
		string Name { [DispId(0x6804001c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
			get; [DispId(0x6804001c), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [param: In]
			set; }

		[DispId(0x68040014)]
		string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68040014)] [return: MarshalAs(UnmanagedType.BStr)]
			get; [DispId(0x68040014), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)]
			set; }

		[DispId(0x6804001e)]
		bool IsActive { [DispId(0x6804001e), MethodImpl(MethodImplOptions.InternalCall)]
			get; }

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002e)] [return: MarshalAs(UnmanagedType.Struct)]
		object ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string sCurrentPwd, [In, MarshalAs(UnmanagedType.BStr)] string sNewPwd, [In, MarshalAs(UnmanagedType.BStr)] string sVerifyNewPwd);

		[DispId(0x6003004f), MethodImpl(MethodImplOptions.InternalCall)]
		void SetAuthenticationMode([In] enumAuthenticationMode eMode, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sUserLoginName);
	}
}
