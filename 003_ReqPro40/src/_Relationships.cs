/*
 * Declares the COM relationship collection interface. A movable cursor is read by
 * GetCurrentRelationship, keyed lookup goes through the default member, and Add, Delete, Revert
 * and enumeration are reached by dispatch id.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1D1E0A54-C3B7-4FE4-B457-1E36383062D4"), TypeLibType((short) 0x10d0)]
    public interface _Relationships : IEnumerable
    {
        [DispId(0x6003001f)]
        void MoveFirst();
        [DispId(0x60030020)]
        void MoveLast();
        [DispId(0x60030021)]
        void MoveNext();
        [DispId(0x60030022)]
        void MovePrevious();
        /// <summary>
        /// The getter and setter share DispId 0x6803001a and so form one COM property; the setter
        /// takes the new position by reference.
        /// </summary>
        [DispId(0x6803001a)]
        int get_CurrentPosition();
        [DispId(0x6803001a)]
        void set_CurrentPosition([In, Out] ref int p0);
        [DispId(0x60030023)][return: MarshalAs(UnmanagedType.Interface)]
        Relationship GetCurrentRelationship();
        /// <summary>
        /// Add identifies the related requirement by a VARIANT value and lookup kind, which
        /// defaults to eReqLookup_Key. The related project value and its lookup kind are optional
        /// with no declared default, and bSuspect defaults to false.
        /// </summary>
        [DispId(0x60030024)][return: MarshalAs(UnmanagedType.Interface)]
        Relationship Add([In, MarshalAs(UnmanagedType.Struct)] object vRelatedReqLookupValue, [Optional, DefaultParameterValue(enumRequirementLookups.eReqLookup_Key), In] enumRequirementLookups eRelatedReqLookupType, [In, MarshalAs(UnmanagedType.Struct), Optional] object vRelatedProjLookupValue, [In, Optional] enumRelatedProjectLookups eRelatedProjLookuptype, [In] bool bSuspect = false);
        /// <summary>
        /// If eRelLookupType is omitted, C# passes the enum's default value of zero. get_Item below
        /// differs, defaulting instead to eRelLookup_DerivedKey.
        /// </summary>
        [DispId(0x60030026)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In, Optional] enumRelationshipLookups eRelLookupType);
        [DispId(-4), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes get_Item the default member of the collection.
        /// </summary>
        [DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        Relationship get_Item([In, MarshalAs(UnmanagedType.Struct)] object vRelLookupValue, [In] enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);
        [DispId(0x60030027)]
        void Revert([In] bool bRevertAll = false);
    }
}
