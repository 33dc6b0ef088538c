/*
 * Exposes the related project contexts only as an enumeration. GetEnumerator at DispId -4 is its
 * one declared member, so callers reach the contexts with foreach and have no indexer.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2171FE27-7FF8-497B-A225-680F127C192F"), TypeLibType((short) 0x10d0)]
    public interface _RelatedProjectContexts : IEnumerable
    {
        [DispId(-4), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
