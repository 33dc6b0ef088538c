/*
 * Declares a COM collection whose Add takes a VARIANT value with an int key and whose Delete takes
 * only that key. Enumeration goes through DispId -4.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("02EA2DE7-80CB-459B-864A-78913EC428D2"), TypeLibType((short) 0x10d0)]
    public interface _ReqProCollection : IEnumerable
    {
        [DispId(0x6003000B)]
        void Delete([In] int lKey);
        /// <summary>
        /// vValue is marshaled as a VARIANT, so a value of any type can be passed alongside its
        /// integer key.
        /// </summary>
        [DispId(0x6003000E)]
        void Add([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] int lKey);
        [DispId(-4), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
