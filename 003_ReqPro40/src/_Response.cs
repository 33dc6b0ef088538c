/*
 * Declares the COM interface that managed code uses to call a response object. It can reply with a
 * new Response, refresh the response, check whether a user has read it, and get its date as a
 * string. Every member is a runtime-implemented stub, so each call goes to the COM server with its
 * arguments marshaled as the attributes state.
 */
namespace ReqPro40 {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [TypeLibType(4304)]
    [Guid("871d840a-b380-4236-8682-27bc696d5554")]
    [ComImport]
    public interface _Response {
        /// <summary>
        /// sMessage defaults to an empty string, and lEmailSendErrorNumber is passed by reference
        /// in both directions, so the server can write a number back into the caller's variable.
        /// </summary>
        [DispId(1610809399)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Response Reply(
            [In] [MarshalAs(UnmanagedType.BStr)] string sSubject, 
            [In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string sMessage, 
            [In, Out, Optional] ref int lEmailSendErrorNumber);
        
        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh([In] bool bRefreshResponses = false);
        
        /// <summary>
        /// This accessor is declared as a method because it takes arguments; vValue is sent as a
        /// VARIANT and read according to eUserLookup, which defaults to the key lookup.
        /// </summary>
        [SpecialName]
        [DispId(1745027086)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_HasUserRead(
            [In] [MarshalAs(UnmanagedType.Struct)] object vValue, 
            [In] enumUserLookups eUserLookup = enumUserLookups.eUserLookups_Key);
        
        [DispId(1610809437)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string getDateTimeAsString();
    }
}
