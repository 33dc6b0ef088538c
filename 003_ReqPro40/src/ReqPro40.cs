/*
 * Declares managed wrappers for COM classes and one COM interface, so .NET code can create and
 * call COM objects for attrs, attr values, their collections, catalogs and catalog items. Each
 * class has ComImport and a Guid, so constructing it with new asks COM for the object registered
 * under that class id. Every method and accessor is marked InternalCall, so the runtime forwards
 * each call to the COM object by the DispId given and marshals arguments as their attributes say.
 * Collection classes expose GetEnumerator at DispId -4, the standard COM enumerator id, which lets
 * foreach walk them.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Security.Permissions;

    #pragma warning disable 1591

    /// <summary>
    /// ClassInterface value 0 is ClassInterfaceType.None, so the runtime builds no class interface
    /// of its own; COM clients reach this object only through the interfaces it lists. The extern
    /// members give callers the same methods when they hold the class type.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("DFFCEC94-8C88-4DEA-B012-B65A8394CF7D")]
    public class AttrClass : _Attr, Attr
    {
        /// <summary>
        /// BStr parameters are marshaled as COM strings; Interface return values come back as
        /// runtime callable wrappers, which .NET code casts to the interface it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomType GetCustomType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003b)]
        public virtual extern void Revert([In] bool bRevertAll = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003c)]
        public virtual extern void ClearCustomType();
        /// <summary>
        /// vValue is marshaled as a VARIANT, so it may hold different kinds of value;
        /// eCustomTypeLookup tells the COM side how to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003e)]
        public virtual extern void SetCustomType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumCustomTypeLookups eCustomTypeLookup);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030074)]
        public virtual extern void ChangeAttrListType();
    }

    /// <summary>
    /// Wraps one attr value; members not declared here are reached through the interfaces this
    /// class implements.
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("3B4B4FA0-66E3-47F3-BF96-7FDC3083EBC7")]
    public class AttrValueClass : _AttrValue, AttrValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030032)]
        public virtual extern void ResetAllListItemValues([In] bool bSelected);
        /// <summary>
        /// Accessor of an indexed COM property, exposed as a plain method because it takes
        /// arguments. Passing only vValue applies the default lookup by key, so a name must be
        /// paired with the matching lookup value or the COM side will read it as a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ListItemValue get_ListItemValue([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumListItemValueLookups eListItemValueLookup = enumListItemValueLookups.eListItemValueLookup_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        public virtual extern void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// The parameters are marked Optional with no default, so a C# caller may leave any of them
        /// out and the runtime supplies the parameter type's default in their place. The int result
        /// is returned to the caller as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)]
        public virtual extern int GetCustomValue([In, Optional] int hWnd, [In, Optional] int lTop, [In, Optional] int lLeft, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sCurrentDisplayValue);
    }

    /// <summary>
    /// The COM collection of attr values; it can be enumerated with foreach because it implements
    /// IEnumerable through the enumerator below.
    /// </summary>
    [ComImport, Guid("AC15065F-F03C-44E6-81E7-A397D8CD7478"), ClassInterface((short) 0)]
    public class AttrValuesClass : _AttrValues, AttrValues, IEnumerable
    {
        /// <summary>
        /// The custom marshaler converts the COM enumerator returned at DispId -4 into an
        /// IEnumerator. Each element arrives as object, so a foreach must cast it to the attr value
        /// type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// Sweep carries the same TypeLibFunc flag as this file's other hidden members such as
        /// GetEnumerator, so tools that read the type library leave it out of their listings, but
        /// it can still be called from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011), TypeLibFunc(0x40)]
        public virtual extern void Sweep();
    }

    [ComImport, Guid("10BFCF2B-1616-4B93-A8E7-DE63B17B5D77"), ClassInterface((short) 0)]
    public class AttrsClass : _Attrs, Attrs, IEnumerable
    {
        /// <summary>
        /// Adds an attr and returns it. sDefaultText and bRequired are optional, and leaving them
        /// out sends the empty string and false to the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Attr Add([In, MarshalAs(UnmanagedType.BStr)] string sLabel, [In] int lRank, [In] bool bAutoSuspect, [In] enumAttrDataTypes eDataType, [In, MarshalAs(UnmanagedType.BStr)] string sDefaultText = "", [In] bool bRequired = false);
        /// <summary>
        /// vValue is a VARIANT, and with no lookup argument it is read as a key; to delete by
        /// another identifier, pass the matching enumAttrLookups value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumAttrLookups eAttrLookups = enumAttrLookups.eAttrLookups_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
        public virtual extern void Revert([In] bool bRevertAll = false);
        /// <summary>
        /// Same enumerator pattern as the attr values collection: a foreach over this object yields
        /// attr wrappers as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A COM interface over an attr. Callers use it through a cast from an attr object, since no
    /// class in this file lists it among its interfaces. Properties with only a getter are read
    /// only for callers; those with a setter too send the new value to the COM object on each
    /// assignment.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("AB002CA5-6C90-4019-849D-F7E490AFF3CC")]
    public interface Attr___v0
    {
        [DispId(0x68030032)]
        enumAttrDataTypes DataType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030032)] get; }
        [DispId(0x68030031)]
        string DataTypeName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030031)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomType GetCustomType();
        [DispId(0x6803002f)]
        bool IsEdit { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002f)] get; }
        [DispId(0x6803002e)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002e), TypeLibFunc(0x40)] get; }
        /// <summary>
        /// Indexed property: in C# it is used as attr[value] or attr[value, lookup], while
        /// IndexerName gives it the metadata name ListItem. With one argument the value is looked
        /// up as a key.
        /// </summary>
        [IndexerName("ListItem"), DispId(0x6803002d)]
        ListItem this[[In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumListItemLookups eListItemLookups = enumListItemLookups.eListItemLookups_Key] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803002a)]
        Project Project { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030028)]
        int Rank { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030028)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030028)] [param: In] set; }
        [DispId(0x68030027)]
        bool Hidden { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030027)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030027)] [param: In] set; }
        [DispId(0x68030025)]
        bool IsCustom { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] get; }
        /// <summary>
        /// The default false is sent when the argument is left out; passing true selects the
        /// behaviour the COM side ties to bRevertAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003b)]
        void Revert([In] bool bRevertAll = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003c)]
        void ClearCustomType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003e)]
        void SetCustomType([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumCustomTypeLookups eCustomTypeLookup);
        [DispId(0x6803001a)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001a)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030017)]
        int Permissions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030017)] get; }
        [DispId(0x68030015)]
        string DefText { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030014)]
        bool AutoSuspect { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In] set; }
        [DispId(0x68030013)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// DispId 0 marks the COM default member, so late-bound callers that use the object without
        /// naming a member get ClassName.
        /// </summary>
        [DispId(0)]
        string ClassName { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x240), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030012)]
        enumInterfaceIdentifiers ClassID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012), TypeLibFunc(0x40)] get; }
        [DispId(0x68030011)]
        string ClassVersion { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(0x68030011)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030010)]
        string ClassDescription { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010), TypeLibFunc(0x40)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000f)]
        int ReqTypeKey { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] get; }
        [DispId(0x6803000e)]
        ListItems ListItems { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803000c)]
        bool IsModified { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get; }
        [DispId(0x68030002)]
        int Key { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; }
        [DispId(0x68030001)]
        string GUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030074)]
        void ChangeAttrListType();
    }

    /// <summary>
    /// The COM catalog collection; it can be enumerated and is changed by the Add, Delete and
    /// Refresh calls below.
    /// </summary>
    [ComImport, Guid("60050DF7-C65F-42DF-8359-3AADCFF0CA96"), ClassInterface((short) 0)]
    public class CatalogClass : _Catalog, Catalog, IEnumerable
    {
        /// <summary>
        /// All four arguments are required strings marshaled as BStr, and the new catalog item
        /// comes back as an interface wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        public virtual extern CatalogItem Add([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sProjectKey, [In, MarshalAs(UnmanagedType.BStr)] string sPath, [In, MarshalAs(UnmanagedType.BStr)] string sVersion);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000e)]
        public virtual extern void Refresh();
        [TypeLibFunc(0x40), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Unlike the attrs collection, a lookup left out here means vValue is read as a name, not
        /// a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vValue, [In] enumCatalogLookups eCatalogLookup = enumCatalogLookups.eCatLookup_Name);
    }

    /// <summary>
    /// DefaultMember names ClassName, so late-bound code that uses the item without a member name
    /// reads that member. Its properties are exposed as get_ and set_ method pairs instead of C#
    /// properties.
    /// </summary>
    [ComImport, DefaultMember("ClassName"), Guid("CD29238E-6344-46A3-AD1A-D216C133A4D9"), ClassInterface((short) 0)]
    public class CatalogItemClass : _CatalogItem, CatalogItem
    {
        /// <summary>
        /// The setter takes the string by reference with In and Out, so a C# caller must pass a
        /// variable with ref, and any change the COM side makes to the string is copied back into
        /// it. Getter and setter share one DispId because they are the two halves of one COM
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000c)]
        public virtual extern void set_Filename([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000c)]
        public virtual extern string get_Filename();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000a)]
        public virtual extern void set_FileDirectory([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x6803000a), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FileDirectory();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030006)]
        public virtual extern void set_Name([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(0x68030006), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030005)]
        public virtual extern string get_Version();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030005)]
        public virtual extern void set_Version([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Save and Update are separate COM calls with no arguments, and the setters above are
        /// separate calls too; each setter is forwarded as its own call when it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030025)]
        public virtual extern void Save();
        [DispId(0x60030041), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
    }

    #pragma warning restore 1591
}
