/*
 * Declares the COM interface for a single query, covering reading and writing its text in a chosen
 * format, running it, and saving, reverting or deleting it.
 */
namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 4304 is 0x10d0 written in decimal, so this interface carries the same type-library flags as
    /// the collection interfaces.
    /// </summary>
    [ComImport, Guid("17B33087-DEFF-4252-996C-F332DEC8F644"), TypeLibType((short) 4304)]
    public interface _Query
    {
        [DispId(0x60030038)][return: MarshalAs(UnmanagedType.BStr)]
        string GetQueryString([In] enumQueryFormats eQueryFormat = enumQueryFormats.eQLTByPrefix);
        [DispId(0x60030039)]
        void SetQueryString([In, MarshalAs(UnmanagedType.BStr)] string sValue, [In] enumQueryFormats eQueryFormat = enumQueryFormats.eQLTByPrefix);
        [DispId(0x6003003B)]
        void Save();
        /// <summary>
        /// Execute hands back a late-bound IDispatch object, which the caller must cast to the
        /// interface it expects.
        /// </summary>
        [DispId(0x6003003D)][return: MarshalAs(UnmanagedType.IDispatch)]
        object Execute();
        /// <summary>
        /// TypeLibFunc 0x40 hides ExtendedExecute from type browsers. It accepts up to three
        /// optional VARIANT parameters, each paired with an enumParamTypes value, and returns a
        /// VARIANT.
        /// </summary>
        [DispId(0x6003003E), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.Struct)]
        object ExtendedExecute([In] enumReturnTypes eReturnType, [Optional, MarshalAs(UnmanagedType.Struct), In] object eParam1Value, [In, Optional] enumParamTypes eParam1Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object eParam2Value, [In, Optional] enumParamTypes eParam2Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object eParam3Value, [In, Optional] enumParamTypes eParam3Type);
        [DispId(0x6003003F)]
        void Revert([In] bool bRevertAll = false);
        [DispId(0x60030041)]
        void Delete();
    }
}
