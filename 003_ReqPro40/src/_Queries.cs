/*
 * Declares the COM query collection interface, which sets cursor-style navigation (the Move
 * methods and CurrentPosition) beside keyed lookup, Add, Delete, Save, Revert and enumeration.
 * Each of these is reached through a dispatch id on the COM object.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("DE0A0711-C918-48EA-9F0A-16841FDE704E"), TypeLibType((short) 0x10d0)]
    public interface _Queries : IEnumerable
    {
        [DispId(0x60030018)]
        void MoveFirst();
        [DispId(0x60030019)]
        void MoveLast();
        [DispId(0x6003001a)]
        void MoveNext();
        [DispId(0x6003001b)]
        void MovePrevious();
        /// <summary>
        /// get_CurrentPosition and set_CurrentPosition share DispId 0x6803000d, so together they
        /// form the get and put pair of one COM property; the setter takes the new position by
        /// reference.
        /// </summary>
        [DispId(0x6803000d)]
        int get_CurrentPosition();
        [DispId(0x6803000d)]
        void set_CurrentPosition([In, Out] ref int p0);
        [DispId(0x6003001c)][return: MarshalAs(UnmanagedType.Interface)]
        Query GetCurrentQuery();
        [DispId(0x6003001d)]
        void Save();
        [DispId(0x6003001f)]
        void Revert([In] bool bRevertAll = false);
        [DispId(-4), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        Query get_Item([In, MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, [In] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);
        /// <summary>
        /// Add marshals its text arguments as BSTRs. sDescription and eQueryFormat are optional
        /// by-reference arguments, so a caller that omits them passes an empty description and
        /// eQLTByPrefix, while sVersionReason defaults to an empty string.
        /// </summary>
        [DispId(0x60030020)][return: MarshalAs(UnmanagedType.Interface)]
        Query Add([In, MarshalAs(UnmanagedType.BStr)] string sName, [In] enumQueryBaseTypes eQueryBaseType, [In, MarshalAs(UnmanagedType.BStr)] string sQueryString, [Optional, DefaultParameterValue(""), In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDescription, [Optional, DefaultParameterValue(enumQueryFormats.eQLTByPrefix), In, Out] ref enumQueryFormats eQueryFormat, [In, MarshalAs(UnmanagedType.BStr)] string sVersionReason = "");
        /// <summary>
        /// Delete takes the same VARIANT lookup value and eQueryLookup_Key default as get_Item.
        /// </summary>
        [DispId(0x60030021)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, [In] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);
    }
}
