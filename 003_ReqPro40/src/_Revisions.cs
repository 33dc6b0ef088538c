/*
 * Declares a COM collection of revisions that managed code can iterate with foreach, because
 * GetEnumerator's result is wrapped as an IEnumerator by the custom marshaler.
 */
namespace ReqPro40 {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [TypeLibType(4304)]
    [Guid("ef40c65c-bfac-4170-bb8d-e42812388afd")]
    [ComImport]
    public interface _Revisions : IEnumerable {
        /// <summary>
        /// Marked new so that calls made through this interface bind to the COM-marshaled
        /// enumerator rather than to the inherited IEnumerable method.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
    }
}
