/*
 * Declares a COM-imported class that .NET code uses to create or wrap a user object; it implements
 * _User and User, and each extern method is forwarded by the runtime to the COM object by its
 * dispatch ID, so no .NET code runs here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40 {

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E49427C1-8BC7-43F5-9C5D-84EB65F55E39")]
    [ComImport]
    public class UserClass : _User, User {
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002e)]
        public extern virtual object ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string sCurrentPwd, [In, MarshalAs(UnmanagedType.BStr)] string sNewPwd, [In, MarshalAs(UnmanagedType.BStr)] string sVerifyNewPwd);
        /// <summary>
        /// This getter and the setter below share one dispatch ID, making them the get and put
        /// halves of one COM property; the setter takes its value by ref.
        /// </summary>
        [DispId(0x68030038)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual enumAuthenticationMode get_AuthenticationMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x68030038)]
        public extern virtual void set_AuthenticationMode([In] [Out] ref enumAuthenticationMode p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003004f)]
        public extern virtual void SetAuthenticationMode([In] enumAuthenticationMode eMode, [In, MarshalAs(UnmanagedType.BStr), Optional] string sUserLoginName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003002d)]
        public extern virtual void Revert();
    }
}
