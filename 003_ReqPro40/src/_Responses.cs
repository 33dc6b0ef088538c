/*
 * Declares a COM collection of responses whose only member is GetEnumerator. The result passes
 * through EnumeratorToEnumVariantMarshaler, which presents the server's enumerator as an
 * IEnumerator, so managed code can walk the collection with foreach.
 */
namespace ReqPro40 {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(4304)]
    [Guid("ce8e785a-4d34-4074-b67c-b82c5c2535a3")]
    [ComImport]
    public interface _Responses : IEnumerable {
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, "
                          + "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"
        )]
        [DispId(-4)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
    }
}
