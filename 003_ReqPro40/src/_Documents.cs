/*
 * Declares the COM interface through which .NET code drives a collection of Document objects. Four
 * parameterless Move methods and the CurrentPosition property act on a position held inside the
 * COM object, and GetCurrentDocument returns a document at that point. The collection can also be
 * indexed by key or another lookup kind, enumerated with foreach, and changed through Add, Delete,
 * Save, Revert and Refresh. Each member is dispatched by its DispId, so those numbers must match
 * the type library.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// _Documents Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("EE270112-F49E-4C5F-ACCC-CB32CB41BA76")]
    public interface _Documents : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Takes no arguments, so any position it moves is state kept by the COM object.
        /// </summary>
        [DispId(1610809369)]
        void MoveFirst();
        
        [DispId(1610809370)]
        void MoveLast();
        
        [DispId(1610809371)]
        void MoveNext();
        
        [DispId(1610809372)]
        void MovePrevious();
        
        /// <summary>
        /// The getter and setter share one DispId because together they form a single COM property.
        /// </summary>
        [DispId(1745027086)]
        int get_CurrentPosition();
        
        /// <summary>
        /// The new position is passed by reference, so the COM side may write a value back into the
        /// caller's variable.
        /// </summary>
        [DispId(1745027086)]
        void set_CurrentPosition([In()] [Out()] ref int p0);
        
        /// <summary>
        /// Works together with the Move methods and CurrentPosition rather than taking its own
        /// index.
        /// </summary>
        [DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document GetCurrentDocument();
        
        [DispId(1610809374)]
        void Save();
        
        /// <summary>
        /// bRevertAll defaults to false when the caller leaves it out.
        /// </summary>
        [DispId(1610809376)]
        void Revert([In()] bool bRevertAll = false);

        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler wraps the returned
        /// enumerator so that foreach works, and new hides the inherited IEnumerable member.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes this the default member. The lookup value is passed as a VARIANT and is
        /// read according to eDocLookupType, which defaults to a key lookup.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object vDocLookupValue, [In()] enumDocumentLookups eDocLookupType = ReqPro40.enumDocumentLookups.eDocLookup_Key);
        
        /// <summary>
        /// The document type is found by a VARIANT value read according to eDocTypeLookupType. Only
        /// sDescription may be left out.
        /// </summary>
        [DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Add([In()] [MarshalAs(UnmanagedType.BStr)] string sName, [In()] [MarshalAs(UnmanagedType.BStr)] string sFilePath, [In()] [MarshalAs(UnmanagedType.Struct)] object vDocTypeLookupValue, [In()] enumDocTypesLookups eDocTypeLookupType, [In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] string sDescription);
        
        [DispId(1610809390)]
        bool DocNameExists([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
        
        [DispId(1610809400)]
        void Refresh();
        
        /// <summary>
        /// Uses the same VARIANT-plus-kind lookup as get_Item, with key lookup as the default.
        /// </summary>
        [DispId(1610809413)]
        void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object vDocumentLookupValue, [In()] enumDocumentLookups eDocumentLookupType = ReqPro40.enumDocumentLookups.eDocLookup_Key);
    }
}

#pragma warning restore CS1591
