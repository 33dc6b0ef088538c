/*
 * Declares the COM dual interface through which .NET code calls a project collection. Each method
 * is dispatched by its DispId, and the enumerator lets foreach walk the collection.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1D92D7FD-E45E-4AA6-9942-ECEBF5D9340E"), TypeLibType((short) 0x10d0)]
    public interface _Projects : IEnumerable
    {
        [DispId(0x6003000C)]
        void Save();
        [DispId(0x6003000D)]
        void Refresh();
        [DispId(0x6003000E)]
        void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// DispId -4 is the standard COM new-enum slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method so
        /// foreach uses this one.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// vProjLookupValue is marshaled as a VARIANT, so one parameter can carry a key of any
        /// type; eProjLookuptype defaults to eProjLookup_SequenceKey when omitted.
        /// </summary>
        [DispId(0x6003000F)]
        void CloseProject([In, MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, [In] enumProjectLookups eProjLookuptype = enumProjectLookups.eProjLookup_SequenceKey);
    }
}
