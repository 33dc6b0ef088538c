/*
 * Declares managed bindings for COM types of the ReqPro40 library, so .NET code can call into COM
 * objects through the runtime's interop layer instead of running managed logic. Each member is an
 * extern or interface slot tagged with a DispId, and the runtime forwards each call to the
 * underlying COM object using the marshaling attributes shown. The classes expose their members
 * through the interfaces they implement. Collection classes hand back a COM enumerator that a
 * custom marshaler turns into an IEnumerator, so they work with foreach.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The ComImport interface is matched to the COM interface by its Guid. The DefaultMember
    /// attribute and DispId 0 both point at ClassName, so late-bound callers that read the object's
    /// default value get ClassName.
    /// </summary>
    [ComImport, Guid("C10B123D-2E5D-4CE3-AD99-282631BA966B"), TypeLibType(TypeLibTypeFlags.FHidden), DefaultMember("ClassName")]
    public interface CatalogItem___v0
    {
        [DispId(0x68030020)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0)]
        string ClassName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0), TypeLibFunc((short) 0x240)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030013)]
        string ClassVersion { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030012)]
        string ClassDescription { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x68030012)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030011)]
        enumInterfaceIdentifiers ClassID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011), TypeLibFunc((short) 0x40)] get; }

        /// <summary>
        /// ProjectKey is returned as a BSTR string, while ProjectKey2 and Key return plain ints.
        /// </summary>
        [DispId(0x6803000f)]
        string ProjectKey { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] get; }

        [DispId(0x6803000e)]
        int ProjectKey2 { [DispId(0x6803000e)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Filename, FileDirectory, Name and Version are declared as SpecialName get_/set_ method
        /// pairs that share one DispId, rather than as C# properties. Each setter passes its string
        /// by reference in both directions, so the caller's variable can hold a changed value when
        /// the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c), SpecialName]
        void set_Filename([In][MarshalAs(UnmanagedType.BStr)] [Out] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)]
        string get_Filename();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000a)]
        void set_FileDirectory([Out][In][MarshalAs(UnmanagedType.BStr)] ref string p0);
        [SpecialName, DispId(0x6803000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileDirectory();
        [DispId(0x68030009)]
        string FullPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x68030006)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Name([Out][MarshalAs(UnmanagedType.BStr)][In] ref string p0);
        [DispId(0x68030006), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name();
        [DispId(0x68030005), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Version();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005), SpecialName]
        void set_Version([Out][MarshalAs(UnmanagedType.BStr)][In] ref string p0);
        [DispId(0x68030003)]
        int Key { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x68030001)]
        string RegistryKey { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Save and Update carry separate DispIds, so they reach different COM methods even though
        /// neither takes arguments.
        /// </summary>
        [DispId(0x60030025), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(0x6803002c)]
        string LastOpenedDateTime { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803002c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60030041)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }

    /// <summary>
    /// ClassInterface(None) means no class interface is generated for this type, so COM clients
    /// reach its members through the listed interfaces. Each extern InternalCall method is
    /// dispatched by the runtime to the COM object.
    /// </summary>
    [Guid("A7DE48C6-39E4-47B4-A8A5-8552ACC7F41B"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class CustomTypeClass : _CustomType, CustomType
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030015)]
        public virtual extern void DropObjects();
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetCustomObj();
    }

    [Guid("1594577D-5D6B-4006-83CF-17B62BFCFCB9"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class CustomTypesClass : _CustomTypes, CustomTypes, IEnumerable
    {
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        /// <summary>
        /// DispId -4 is the standard COM id for a new enumerator. The CustomMarshaler wraps the
        /// returned COM enumerator as an IEnumerator, which is what makes foreach over the
        /// collection work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    [ComImport, Guid("00B4D545-64CF-4B58-AB5D-96C34E2B8E0C"), ClassInterface(ClassInterfaceType.None)]
    public class DiscussionClass : _Discussion, Discussion
    {
        /// <summary>
        /// sMessage may be omitted and falls back to its declared default. lEmailSendErrorNumber is
        /// optional and passed in and out by reference, so the caller's variable can receive a
        /// value from the COM side after the reply is sent.
        /// </summary>
        [DispId(0x60030046), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Response Reply([MarshalAs(UnmanagedType.BStr), In] string sSubject, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string sMessage, [Optional, In, Out] ref int lEmailSendErrorNumber);
        /// <summary>
        /// vValue is marshaled as a VARIANT and read according to eDiscussionLookups. When that
        /// argument is left out, the lookup uses eDiscussionLookup_Key, so vValue is treated as a
        /// response key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030028)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Response get_Response([MarshalAs(UnmanagedType.Struct), In] object vValue, [In] enumDiscussionLookups eDiscussionLookups = enumDiscussionLookups.eDiscussionLookup_Key);
        /// <summary>
        /// Leaving bRefreshResponses at its default of false asks the COM object to refresh without
        /// its responses.
        /// </summary>
        [DispId(0x6003004e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] bool bRefreshResponses = false);
        [DispId(0x60030053), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Revert();
        /// <summary>
        /// RestrictedText, PriorityText and StatusText each take one enum value and return a BSTR
        /// string that the COM object produces for it.
        /// </summary>
        [DispId(0x60030054), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string RestrictedText([In] enumRestricted eValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030055)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PriorityText([In] enumDiscussionPriority eValue);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030056), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string StatusText([In] enumDiscussionStatus eValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030057)]
        public virtual extern void Save();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003008d)]
        public virtual extern string getDateTimeAsString();
    }

    /// <summary>
    /// This collection works on links by integer key rather than by object. It is enumerable
    /// through the same custom-marshaled COM enumerator used by CustomTypesClass.
    /// </summary>
    [Guid("22B666A3-16C9-4D2F-B5A5-5CBD0CC02BAD"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DiscussionLinksClass : _DiscussionLinks, DiscussionLinks, IEnumerable
    {
        /// <summary>
        /// Add and Delete take the integer key of the linked item and report their outcome as a
        /// bool returned from COM.
        /// </summary>
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In] int lKey);
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([In] int lKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
