/*
 * Exposes a COM property collection to .NET as an enumerable interface with a default-member
 * lookup.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8C67FF39-D1AE-46EC-AFB3-484B5AA771DD"), TypeLibType((short) 0x10d0)]
    public interface _Properties : IEnumerable
    {
        [DispId(-4), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 marks get_Item as the default member, so late-bound callers can index the
        /// collection directly. vItem is a VARIANT and can hold any lookup value.
        /// </summary>
        [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        Property get_Item([In, MarshalAs(UnmanagedType.Struct)] object vItem);
    }
}
