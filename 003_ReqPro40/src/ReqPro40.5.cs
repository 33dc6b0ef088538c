/*
 * Declares managed wrappers for COM coclasses that model projects, custom properties, queries,
 * related project contexts, relationships, a keyed collection and a requirement type. Each class
 * is ComImport with no generated class interface, so callers reach it only through the interfaces
 * it lists. Each extern InternalCall member is forwarded by the runtime to the COM object under
 * its DispId, and the MarshalAs attributes fix how strings (BSTR), variants and interface pointers
 * cross the boundary. Each class that implements IEnumerable exposes GetEnumerator at DispId -4,
 * which lets foreach walk the COM collection. Queries and Relationships also declare Move methods
 * and a CurrentPosition property next to a GetCurrent accessor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace ReqPro40 {
    /**
     * Enumerates the projects defined in a RequisitePro repository.
     */
    [Guid("E5843C78-FB94-405A-9EFE-C6FD13FE57A1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ProjectsClass : _Projects, Projects, IEnumerable {

        /// <summary>
        /// Declared without a body: InternalCall on a ComImport class makes the runtime send the
        /// call to the COM member with this DispId, so all behavior lives on the COM side and a
        /// failing HRESULT surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        public virtual extern void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern void Refresh();

        /// <summary>
        /// Called with no argument, the flag is false; true is forwarded unchanged, and the COM
        /// implementation decides what it changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        public virtual extern void Revert([In] bool bRevertAll = false);

        /**
         * Returns an IEnumerator object that enumerates the items in the collection.
         */
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The lookup value is marshaled as a VARIANT, so it can carry any value a VARIANT holds,
        /// and eProjLookuptype tells the COM side how to read it; CloseProject(3) sends 3 paired
        /// with eProjLookup_SequenceKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        public virtual extern void CloseProject(
            [In][MarshalAs(UnmanagedType.Struct)] object vProjLookupValue, 
            [In] enumProjectLookups eProjLookuptype = enumProjectLookups.eProjLookup_SequenceKey);
    }

    /**
     * A sequenceable collection of custom properties.
     */
    [Guid("27081109-DB17-4EEB-AA7E-B1FD4A39A6B3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class PropertiesClass : _Properties, Properties, IEnumerable {

        /// <summary>
        /// DispId -4 is the standard enumerator id, and the custom marshaler wraps the IEnumVARIANT
        /// that the COM object returns as an IEnumerator; FHidden keeps it out of type-library
        /// browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The get_ prefix, SpecialName and DispId 0 make this the default indexed member, so
        /// late-bound callers can write properties(x); vItem travels as a VARIANT and the result
        /// returns as a Property interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Property get_Item([In][MarshalAs(UnmanagedType.Struct)] object vItem );
    }

    /**
     * The queries for a RequisitePro repository. 
     */
    [Guid("E6BB607C-2755-4E17-B50B-C4CDB441BBFC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class QueriesClass : _Queries, Queries, IEnumerable {

        /// <summary>
        /// MoveFirst, MoveLast, MoveNext and MovePrevious take no arguments and return nothing, so
        /// callers read results back through separate calls such as CurrentPosition or
        /// GetCurrentQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        public virtual extern void MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        public virtual extern void MoveLast();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        public virtual extern void MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern void MovePrevious();

        /// <summary>
        /// The getter and the setter below share DispId 1745027085, which makes them the two
        /// accessors of one COM property rather than two unrelated methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027085)]
        public virtual extern int get_CurrentPosition();

        /// <summary>
        /// The value is passed by reference as In and Out, so it is copied to the COM side and any
        /// value written back replaces the caller's variable after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027085)]
        public virtual extern void set_CurrentPosition([In][Out] ref int p0);

        /// <summary>
        /// Takes no lookup argument and returns a Query interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Query GetCurrentQuery();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        public virtual extern void Save();

        /// <summary>
        /// Defaults to false and is passed by value, like every Revert in this document except the
        /// one on ReqTypeClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        public virtual extern void Revert([In] bool bRevertAll = false);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Default indexed member at DispId 0, so Item(5) and Item(5, eQueryLookup_Key) send the
        /// same pair to the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Query get_Item(
            [In][MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, 
            [In] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);

        /// <summary>
        /// The name, base type and query string are required. sDescription and eQueryFormat are
        /// optional but passed by reference as In and Out, so values the COM side writes back
        /// replace the caller's copies; when omitted they start as the empty string and
        /// eQLTByPrefix. sVersionReason is passed by value and defaults to the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Query Add(
            [In][MarshalAs(UnmanagedType.BStr)] string sName, 
            [In] enumQueryBaseTypes eQueryBaseType, 
            [MarshalAs(UnmanagedType.BStr)][In] string sQueryString, 
            [MarshalAs(UnmanagedType.BStr)][In][Out][Optional][DefaultParameterValue("")] ref string sDescription, 
            [In][Out][Optional][DefaultParameterValue(enumQueryFormats.eQLTByPrefix)] ref enumQueryFormats eQueryFormat, 
            [MarshalAs(UnmanagedType.BStr)][In] string sVersionReason = "");

        /// <summary>
        /// Uses the same lookup pair and default as get_Item, so a value and lookup type that work
        /// there can be passed here unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        public virtual extern void Delete(
            [In][MarshalAs(UnmanagedType.Struct)] object vQueryLookupValue, 
            [In] enumQueryLookups eQueryLookupType = enumQueryLookups.eQueryLookup_Key);
    }

    /// <summary>
    /// A single query object. It implements no IEnumerable, so it has no enumerator of its own.
    /// </summary>
    [Guid("B08DC801-68A7-4C2E-A9F4-D5C0EBEE5356")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class QueryClass : _Query, Query {

        /// <summary>
        /// The format defaults to eQLTByPrefix, the same default as SetQueryString, so reading a
        /// string and writing it back with both defaults uses one format throughout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetQueryString([In] enumQueryFormats eQueryFormat = enumQueryFormats.eQLTByPrefix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        public virtual extern void SetQueryString(
            [In][MarshalAs(UnmanagedType.BStr)] string sValue, 
            [In] enumQueryFormats eQueryFormat = enumQueryFormats.eQLTByPrefix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        public virtual extern void Save();

        /// <summary>
        /// The result comes back as a bare IDispatch object, so callers must cast it to a known
        /// interface or use late binding to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809405)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Execute();

        /// <summary>
        /// Hidden from type-library browsers. eReturnType is always sent. The three optional
        /// value/type pairs let callers pass zero to three parameters, each VARIANT value followed
        /// by the enumParamTypes entry that goes with it. The result is returned as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610809406)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ExtendedExecute(
            [In] enumReturnTypes eReturnType, 
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object eParam1Value, 
            [In][Optional] enumParamTypes eParam1Type, 
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object eParam2Value, 
            [In][Optional] enumParamTypes eParam2Type, 
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object eParam3Value, 
            [In][Optional] enumParamTypes eParam3Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809407)]
        public virtual extern void Revert([In] bool bRevertAll = false);

        /// <summary>
        /// Takes no arguments, so it acts on the query object it is called on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809409)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Unlike ProjectsClass.CloseProject, CloseProject here takes no lookup value, so it acts on
    /// the context it is called on.
    /// </summary>
    [Guid("5B8BDF13-4BAA-426C-9E1A-B37E4531A307")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RelatedProjectContextClass : _RelatedProjectContext, RelatedProjectContext {

        /// <summary>
        /// Both strings are optional BSTR parameters. The project returns as a Project interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809394)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Project OpenProject(
            [In][Optional][MarshalAs(UnmanagedType.BStr)] string sUID, 
            [MarshalAs(UnmanagedType.BStr)][Optional][In] string sPWD);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809396)]
        public virtual extern void CloseProject();
    }

    /// <summary>
    /// Declares only enumeration, so contexts are reached through foreach rather than by index or
    /// key.
    /// </summary>
    [Guid("4328BAFD-A347-4BEA-BA2E-D2C79AD3D9AC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RelatedProjectContextsClass : _RelatedProjectContexts, RelatedProjectContexts, IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /**
     * A link from one requirement to another. 
     */
    [Guid("B846F6DF-B5C7-47CD-ABC5-4D56FF1F5593")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RelationshipClass : _Relationship, Relationship {

        /// <summary>
        /// Takes no arguments, so it acts on the relationship it is called on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809420)]
        public virtual extern void Delete();

        /// <summary>
        /// A parameterized property getter. The requirement is sent as an interface pointer
        /// together with an info type, and the answer returns as a VARIANT whose content depends on
        /// the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027139)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_RelatedRequirementInfo(
            [MarshalAs(UnmanagedType.Interface)][In] Requirement oLocalRequirement, 
            [In] enumObjectInfoTypes eRequirementInfoType);

        /// <summary>
        /// The weight defaults to eReqWeight_Empty. get_SourceRequirement has the same shape, so
        /// both ends of the link are fetched the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027138)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Requirement get_DestinationRequirement([In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Empty);

        /// <summary>
        /// Returns a VARIANT selected by the info type, without handing back a Requirement object;
        /// get_SourceRequirementInfo mirrors it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027137)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DestinationRequirementInfo([In] enumObjectInfoTypes eRequirementInfoType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027136)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Requirement get_SourceRequirement([In] enumRequirementsWeights eWeight = enumRequirementsWeights.eReqWeight_Empty);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027135)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_SourceRequirementInfo([In] enumObjectInfoTypes eRequirementInfoType);

        /// <summary>
        /// The permission is passed by reference as In and Out, so the COM side may rewrite the
        /// caller's enum value as well as return the bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027123)]
        public virtual extern bool get_IsPermitted([In][Out] ref enumPermissions ePermission);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809421)]
        public virtual extern void Revert([In] bool bRevertAll = false);
    }

    /**
     * The collection of links in a RequisitePro repository.
     */ 
    [Guid("56B06C33-2D00-41BA-BA7C-FBB3D2A9809B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RelationshipsClass : _Relationships, Relationships, IEnumerable {

        /// <summary>
        /// The same cursor members as QueriesClass, declared here under their own DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        public virtual extern void MoveFirst();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        public virtual extern void MoveLast();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        public virtual extern void MoveNext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        public virtual extern void MovePrevious();

        /// <summary>
        /// Getter and setter share DispId 1745027098 and so form one COM property; the setter
        /// copies its by-reference int back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027098)]
        public virtual extern int get_CurrentPosition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1745027098)]
        public virtual extern void set_CurrentPosition([In][Out] ref int p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Relationship GetCurrentRelationship();

        /// <summary>
        /// Only the related requirement value is required. Its lookup type defaults to key, the
        /// related project value and type pair may be left out, and bSuspect defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Relationship Add(
            [MarshalAs(UnmanagedType.Struct)][In] object vRelatedReqLookupValue, 
            [In][Optional][DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] enumRequirementLookups eRelatedReqLookupType, 
            [MarshalAs(UnmanagedType.Struct)][Optional][In] object vRelatedProjLookupValue, 
            [In][Optional] enumRelatedProjectLookups eRelatedProjLookuptype, 
            [In] bool bSuspect = false);

        /// <summary>
        /// eRelLookupType is optional with no declared default, while get_Item defaults the same
        /// parameter to eRelLookup_DerivedKey. Passing the type explicitly makes both calls use the
        /// same lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        public virtual extern void Delete(
            [MarshalAs(UnmanagedType.Struct)][In] object vRelLookupValue, 
            [In][Optional] enumRelationshipLookups eRelLookupType);

        /**
         * Returns an IEnumerator object that enumerates the items in the collection.
         */  
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Default indexed member at DispId 0. The value goes as a VARIANT and the lookup type
        /// defaults to eRelLookup_DerivedKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Relationship get_Item(
            [MarshalAs(UnmanagedType.Struct)][In] object vRelLookupValue, 
            [In] enumRelationshipLookups eRelLookupType = enumRelationshipLookups.eRelLookup_DerivedKey);

        /// <summary>
        /// Defaults to false and is passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809383)]
        public virtual extern void Revert([In] bool bRevertAll = false);
    }
    
    /// <summary>
    /// A general collection: Add stores a VARIANT value under an int key, Delete takes only that
    /// key, and enumeration goes through DispId -4.
    /// </summary>
    [Guid("06D4C40E-95C6-410C-8D60-0A4795FAE5C9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ReqProCollectionClass : _ReqProCollection, ReqProCollection, IEnumerable {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        public virtual extern void Delete([In] int lKey);

        /// <summary>
        /// The value comes first and the key second. The key chosen here is the one a later Delete
        /// must pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        public virtual extern void Add(
            [MarshalAs(UnmanagedType.Struct)] [In] object vValue, 
            [In] int lKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Declares only Revert beyond the members it inherits through its interfaces.
    /// </summary>
    [Guid("C37F2459-A691-41D9-8498-FED02DBFD2DF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ReqTypeClass : _ReqType, ReqType {

        /// <summary>
        /// Unlike every other Revert in this document, the flag is a by-reference In/Out bool with
        /// its false default given through DefaultParameterValue, so a C# caller passes a variable
        /// that the COM side may change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809386)]
        public virtual extern void Revert([In][Out][Optional][DefaultParameterValue(false)] ref bool bRevertAll);
    }
}
