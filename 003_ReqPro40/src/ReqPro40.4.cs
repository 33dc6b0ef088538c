/*
 * Declares managed COM interop bindings for a document collection class, two hidden collection
 * interfaces that repeat the same members under different GUIDs, and an e-mail class. No member
 * has a managed body: each call is handed by the runtime to the underlying COM object. Strings
 * cross as BSTRs, lookup values as VARIANTs and returned objects as interface pointers. The
 * collection pairs a movable current position (the Move methods, BOF/EOF flags, current item and
 * key) with keyed lookup, Add, Delete, Save/Revert and a COM enumerator that .NET wraps so foreach
 * works. Declaration order in a ComImport interface fixes its vtable layout, so reordering or
 * removing members changes which native slot a call reaches.
 */
namespace ReqPro40
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the class is ComImport, `new DocumentsClass()` asks COM to create the object
    /// registered under this GUID instead of running managed code. ClassInterfaceType.None means no
    /// extra class interface is generated, so the object is reached through the interfaces it
    /// lists.
    /// </summary>
    [ComImport, Guid("AC48BA54-3BD7-4120-98CF-CAE7B80BBB50"), ClassInterface(ClassInterfaceType.None)]
    public class DocumentsClass : _Documents, Documents, IEnumerable
    {
        /// <summary>
        /// The four Move methods take no arguments and return nothing. They change the collection's
        /// current position, and the result is read afterwards through GetCurrentDocument or, on
        /// the interfaces, ItemCurrent, CurrentKey, IsBOF and IsEOF.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
        public virtual extern void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        public virtual extern void MoveLast();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
        public virtual extern void MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
        public virtual extern void MovePrevious();
        /// <summary>
        /// get_CurrentPosition and set_CurrentPosition share one DispId, so COM sees them as the
        /// get and put halves of a single CurrentPosition property. They are plain SpecialName
        /// methods because the setter takes its value by reference, which a C# property setter
        /// cannot do.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        public virtual extern int get_CurrentPosition();
        /// <summary>
        /// [In, Out] ref means the caller must pass a variable, not a literal, and the value may be
        /// written back into that variable when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        public virtual extern void set_CurrentPosition([In, Out] ref int p0);
        /// <summary>
        /// The Document is marshalled as an interface pointer, so the caller receives a
        /// runtime-callable wrapper over the COM object, not a copy of its data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document GetCurrentDocument();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
        public virtual extern void Save();
        /// <summary>
        /// When bRevertAll is omitted it is false. DefaultParameterValue supplies the default here,
        /// while the interfaces use a C# default value for the same effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
        public virtual extern void Revert([In, Optional, DefaultParameterValue(false)] bool bRevertAll);
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach run over the collection. The
        /// runtime loads the marshaler by this exact type string, so it must stay unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. The lookup value travels as a VARIANT and is interpreted according to
        /// eDocLookupType, which is eDocLookup_Key when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document get_Item([In, MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In] enumDocumentLookups eDocLookupType = enumDocumentLookups.eDocLookup_Key);
        /// <summary>
        /// The name and path go as BSTRs. The document type is chosen by the same
        /// value-plus-selector pattern as get_Item, using enumDocTypesLookups. sDescription may be
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Document Add([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sFilePath, [In, MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In] enumDocTypesLookups eDocTypeLookupType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sDescription);
        /// <summary>
        /// Returns a plain bool for a name, so a caller can test a name before passing it to Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
        public virtual extern bool DocNameExists([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809400)]
        public virtual extern void Refresh();
        /// <summary>
        /// Takes the same VARIANT value and selector pair as get_Item, with the same key default,
        /// so a value that works for lookup can be passed here unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809413)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vDocumentLookupValue, [In] enumDocumentLookups eDocumentLookupType = enumDocumentLookups.eDocLookup_Key);
    }

    /// <summary>
    /// Hidden interface with its own GUID. Besides the class's methods, it declares read-only
    /// properties such as Count, IsEOF and ItemCurrent. Its DispIds match DocumentsClass, so
    /// late-bound calls resolve to the same members, while early-bound calls depend on the
    /// declaration order below.
    /// </summary>
    [ComImport, Guid("6C8CE447-F5C1-4A23-92DD-98E3EC422390"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Documents___v0 : IEnumerable
    {
        /// <summary>
        /// ClassName, ClassVersion, ClassDescription and ClassID are read-only and hidden from
        /// type-library browsers through TypeLibFunc FHidden. The three strings come back as BSTRs.
        /// </summary>
        [DispId(1745027096)]
        string ClassName
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027095)]
        string ClassVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027094)]
        string ClassDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027093)]
        int ClassID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
        }
        /// <summary>
        /// Application and Project are read-only references returned as interface pointers.
        /// </summary>
        [DispId(1745027092)]
        Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027091)]
        Project Project
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
        void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        void MoveLast();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
        void MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
        void MovePrevious();
        /// <summary>
        /// IndexerName exposes this C# indexer as IsInKeyset to COM and to other .NET languages. C#
        /// callers write documents[key] with an int key and get a bool back.
        /// </summary>
        [IndexerName("IsInKeyset"), DispId(1745027090)]
        bool this[[In] int lKey]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
            get;
        }
        /// <summary>
        /// IsEOF and IsBOF take no arguments, so a caller moving with MoveNext or MovePrevious can
        /// test them between moves.
        /// </summary>
        [DispId(1745027089)]
        bool IsEOF
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
            get;
        }
        [DispId(1745027088)]
        bool IsBOF
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
            get;
        }
        /// <summary>
        /// ItemCurrent and GetCurrentDocument both return a Document without arguments, but they
        /// carry different DispIds, so COM treats them as separate members.
        /// </summary>
        [DispId(1745027087)]
        Document ItemCurrent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The get and put keep the shared DispId and their order here, so they occupy adjacent
        /// vtable slots matching the COM interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        int get_CurrentPosition();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        void set_CurrentPosition([In, Out] ref int p0);
        [DispId(1745027085)]
        int CurrentKey
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document GetCurrentDocument();
        /// <summary>
        /// Count is a read-only int fetched from the COM object on each access, since the getter
        /// has no managed body.
        /// </summary>
        [DispId(1745027084)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
            get;
        }
        [DispId(1745027083)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
        void Save();
        /// <summary>
        /// The C# default of false applies when callers omit bRevertAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
        void Revert([In] bool bRevertAll = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Same default-member DispId and VARIANT lookup as on DocumentsClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document get_Item([In, MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In] enumDocumentLookups eDocLookupType = enumDocumentLookups.eDocLookup_Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sFilePath, [In, MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In] enumDocTypesLookups eDocTypeLookupType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sDescription);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
        bool DocNameExists([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809400)]
        void Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809413)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vDocumentLookupValue, [In] enumDocumentLookups eDocumentLookupType = enumDocumentLookups.eDocLookup_Key);
    }

    /// <summary>
    /// Declares the same members and DispIds as Documents___v0 but under a different GUID. COM
    /// treats the two as distinct interface identities, so a cast to one succeeds only if the
    /// object answers that GUID.
    /// </summary>
    [ComImport, Guid("AC7A3689-C57A-44DA-9B8C-9571768C5986"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Documents___v1 : IEnumerable
    {
        [DispId(1745027096)]
        string ClassName
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027095)]
        string ClassVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027094)]
        string ClassDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(1745027093)]
        int ClassID
        {
            // Here TypeLibFunc and DispId appear in a different order than in Documents___v0.
            // Attribute order has no effect on the binding.
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027093)]
            get;
        }
        [DispId(1745027092)]
        Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1745027091)]
        Project Project
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809369)]
        void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        void MoveLast();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
        void MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
        void MovePrevious();
        /// <summary>
        /// Same IsInKeyset indexer as in Documents___v0: an int key in, a bool out.
        /// </summary>
        [IndexerName("IsInKeyset"), DispId(1745027090)]
        bool this[[In] int lKey]
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
            get;
        }
        [DispId(1745027089)]
        bool IsEOF
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
            get;
        }
        [DispId(1745027088)]
        bool IsBOF
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
            get;
        }
        [DispId(1745027087)]
        Document ItemCurrent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Keeps the CurrentPosition get/put pair in the same relative vtable position as in
        /// Documents___v0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        int get_CurrentPosition();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027086)]
        void set_CurrentPosition([In, Out] ref int p0);
        [DispId(1745027085)]
        int CurrentKey
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document GetCurrentDocument();
        [DispId(1745027084)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
            get;
        }
        [DispId(1745027083)]
        bool IsModified
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809374)]
        void Save();
        /// <summary>
        /// Revert again defaults bRevertAll to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
        void Revert([In] bool bRevertAll = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 again makes get_Item the default member for late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document get_Item([In, MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In] enumDocumentLookups eDocLookupType = enumDocumentLookups.eDocLookup_Key);
        /// <summary>
        /// Add has the same parameter list as on DocumentsClass, so code written against one
        /// binding compiles against the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([In, MarshalAs(UnmanagedType.BStr)] string sName, [In, MarshalAs(UnmanagedType.BStr)] string sFilePath, [In, MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In] enumDocTypesLookups eDocTypeLookupType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sDescription);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809390)]
        bool DocNameExists([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809400)]
        void Refresh();
        /// <summary>
        /// Delete defaults to key lookup, as on the other declarations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809413)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vDocumentLookupValue, [In] enumDocumentLookups eDocumentLookupType = enumDocumentLookups.eDocLookup_Key);
    }

    /// <summary>
    /// A COM-created class under its own GUID. DefaultMember names ClassName as its default member
    /// for reflection and late-bound callers. Here it declares only Refresh.
    /// </summary>
    [ComImport, DefaultMember("ClassName"), Guid("5CF038F9-05D8-4687-826D-0E9F195E2AE1"), ClassInterface(ClassInterfaceType.None)]
    public class EMailClass : _EMail, EMail
    {
        /// <summary>
        /// This DispId is resolved only within the e-mail class's own interfaces, so it does not
        /// clash with the Documents members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
        public virtual extern void Refresh();
    }
}
