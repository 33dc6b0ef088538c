#pragma warning disable 1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// <para> The _Requirement interface contains one or more methods and one
    ///        or more properties related to actions you can perform on an individual
    ///        .RequisitePro requirement. </para>
    ///           
    /// <para> The Requirement object (class number 23) is the default interface for the
    ///        _Requirement interface. </para>
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7627AD50-A775-4F29-9028-D4A51F5609F8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    public interface _Requirement
    {
        /// <summary>
        /// <para> The HasParent property checks to see if the current requirement has
        /// a parent. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027139)]
        bool get_HasParent([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int lCount);
        
        /// <summary>
        /// <para> The HasChildren property checks to see if the current requirement has
        /// any child requirements. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027138)]
        bool get_HasChildren([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int lCount);
        
        /// <summary>
        /// <para> The HasTracesTo property checks to see if the current requirement has
        /// any traced-to requirements. Trace-to requirements are requirements linked
        /// with the current requirement by a [Traced To] link. See also the HasTracesFrom
        /// property. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027137)]
        bool get_HasTracesTo([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int lCount);
        
        /// <summary>
        /// <para> The HasTracesFrom property checks to see if this requirement has any traced-from
        /// requirements. Trace-from requirements are requirements linked with the current
        /// requirement by a [Traced From] link. See also the HasTracesTo property. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027136)]
        bool get_HasTracesFrom([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(0)] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.InAttribute()] ref int lCount);
        
        /// <summary>
        /// <para> The Parent property returns the [relationship object number 26 page 489] that indentifies the
        /// parent of this requirement. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Relationship get_Parent([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] enumRequirementsWeights eWeight);
        
        /// <summary>
        /// <para> The Relationships property returns the set of requirements to
        /// which the current [requirement object number 23 page 477] is related. </para>
        ///           
        /// <para> The Relationships collection (class number 25) is the default
        /// interface for the Relationships property. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object get_Relationships([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] enumRelationshipDirections eRelDirections);
        
        /// <summary>
        /// <para> The Revision property returns a [revision object number 27 page 511] within the
        /// current [requirement object number 23 page 477]. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Revision get_Revision([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRevLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRevisionLookups.eRevLookup_RevNumber)] [System.Runtime.InteropServices.In()] enumRevisionLookups eRevLookupType);
        
        /// <summary>
        /// <para> The AttrValue property returns a [attrvalue object number 33 page 435] within the current
        /// [requirement object number 23 page 477]. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AttrValue get_AttrValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vAttrValLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumAttrValueLookups.eAttrValueLookup_Key)] [System.Runtime.InteropServices.In()] enumAttrValueLookups eAttrValLookupType);
        
        /// <summary>
        /// <para> The Child property returns the relationship object that is specified
        /// by vRelLookupValue. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Relationship get_Child([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRelationshipLookups.eRelLookup_DerivedKey)] [System.Runtime.InteropServices.In()] enumRelationshipLookups eRelLookupType);
        
        /// <summary>
        /// <para> The TraceTo property returns a Relationship specified by key or,
        /// optionally, an individual trace to Relationship. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Relationship get_TraceTo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRelationshipLookups.eRelLookup_DerivedKey)] [System.Runtime.InteropServices.In()] enumRelationshipLookups eRelLookupType);
        
        /// <summary>
        /// <para> The TraceFrom property returns a Relationship specified by key or, optionally,
        /// an individual trace from Relationship. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Relationship get_TraceFrom([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vRelLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRelationshipLookups.eRelLookup_DerivedKey)] [System.Runtime.InteropServices.In()] enumRelationshipLookups eRelLookupType);
        
        /// <summary>
        /// <para> The GetDiscussions method returns the set of discussions from the requirement.
        /// This method is especially useful in situations where an individual discussion needs
        /// to be identified and retrieved. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809449)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Discussions GetDiscussions();
        
        /// <summary>
        /// <para> The IsPermitted property returns a Boolean indicating whether the requested permission
        /// is permitted for the current user. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        bool get_IsPermitted([System.Runtime.InteropServices.In()] enumPermissions ePermission);
        
        /// <summary>
        /// <para> The IsPermittedFor property returns a Boolean indicating whether specified
        /// permission is permitted for the current user within the scope indicated by the
        /// ePermissionType value. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
        bool get_IsPermittedFor([System.Runtime.InteropServices.In()] enumPermissions ePermission, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref enumPermissionTypes ePermissionFor);
        
        /// <summary>
        /// <para> The PermissionsFor property returns a value from the enumPermissions enumeration,
        /// listed below, indicating whether permission is granted for this particular requirement
        /// for the current user. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027118)]
        enumPermissions get_PermissionsFor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref enumPermissionTypes ePermissionFor);
        
        /// <summary>
        /// <para> The Revert method reverts one or all of the current requirement&apos;s top
        /// three revisions. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809450)]
        void Revert([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(false)] [System.Runtime.InteropServices.In()] bool bRevertAll);
        
        /// <summary>
        /// <para> The Refresh method refreshes the requirement with the data currently stored
        /// in the project. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809451)]
        void Refresh([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.InAttribute()] enumRequirementsWeights eReqWeight);
        
        /// <summary>
        /// <para> The Save method saves changes to a requirement. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809453)]
        void Save();
        
        /// <summary>
        /// <para> The Delete method deletes a requirement from the document and renumbers
        /// the other requirements in the document. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809455)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void Delete();
        
        /// <summary>
        /// <para> The DeleteRequirementHierarchy method deletes a requirement and all
        /// of its child requirements from the document. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809457)]
        void DeleteRequirementHierarchy([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] [System.Runtime.InteropServices.In()] enumRequirementDeleteFlags eDeleteFlag, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vNewParentLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups vNewParentLookupType);
        
        /// <summary>
        /// Display has no doc comment of its own. Both eDisplayMode and eDisplayType are required,
        /// because neither carries an Optional or a DefaultParameterValue attribute. The result
        /// comes back as a bare IDispatch typed as object, so a caller has to cast it or use late
        /// binding to do anything with it. Keep this method where it is among
        /// DeleteRequirementHierarchy, AssignParent and DeleteDocBasedRequirement. In a ComImport
        /// interface the order of declaration fixes the slot each call goes through, so moving a
        /// member sends calls to the wrong native function.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809459)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Display([System.Runtime.InteropServices.In()] enumDisplayModes eDisplayMode, [System.Runtime.InteropServices.In()] enumDisplayTypes eDisplayType);
        
        /// <summary>
        /// <para> The AssignParent method assigns a [parent requirement object number 18 page 421].
        /// The ParentRequirement object determines whether the AssignParent method assigns
        /// a primary parent or a secondary parent to the requirement. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement AssignParent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType);
        
        /// <summary>
        /// <para> The DeleteDocBasedRequirement method deletes a document-based requirement,
        /// optionally assigning a new parent to its child requirements. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809577)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void DeleteDocBasedRequirement([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] [System.Runtime.InteropServices.In()] enumRequirementDeleteFlags eDeleteFlag, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vNewParentLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups vNewParentLookupType);
        
        /// <summary>
        /// <para> The Renumber method renumbers the requirement, optionally positioning it
        /// after the requirement specified by vReqPositionAfterLookupValue. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809637)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement Renumber([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vReqPositionAfterLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType);
    }
    
    /// <summary>
    /// <para> The _RequirementBucket interface contains one or more methods and one
    ///        or more properties related to actions you can perform on an individual bucket.
    ///        A bucket is a page within a requirements collection. To sweep to a certain
    ///        bucket, use the Sweep method of the _Requirements interface, which supplies
    ///        the key of a bucket. All other actions related to a bucket are performed
    ///        using the _RequirementBucket interface. </para>
    ///           
    /// <para> The RequirementBucket object (class number 24) is the default interface
    ///        for the _RequirementBucket interface. </para>
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8E00690B-AB25-42EA-89D9-560293FE4797")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    public interface _RequirementBucket
    {
        /// <summary>
        /// <para> The CleanKey method returns an integer that represents a PostGreSQL
        /// or Oracle sort ascending key number. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809358)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CleanKey([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref int lKey);
        
        /// <summary>
        /// <para> The IsPaged property returns a Boolean indicating whether the current
        /// bucket is part of a paged collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        bool get_IsPaged([System.Runtime.InteropServices.In()] int lKey);
        
        /// <summary>
        /// <para> The Sweep method advances to a bucket or advances through the entire
        /// requirement set depending upon the options chosen. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        void Sweep([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vBucketSweepOptionValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumBucketSweepOptions.eBucketSweepOpt_All)] [System.Runtime.InteropServices.In()] enumBucketSweepOptions eBucketSweepOptionType);
        
        /// <summary>
        /// <para> The Requirement property returns a requirement object from the current
        /// bucket. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement get_Requirement([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref int lReqKey, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementsWeights.eReqWeight_Empty)] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref enumRequirementsWeights eWeight);
    }
    
    /// <summary>
    /// <para> The _Requirements interface contains one or more methods and one or more
    ///        properties related to managing all requirements within a collection.</para>
    ///           
    /// <para> The Requirements object (class number 26) is the default interface for
    ///        the _Requirements interface. </para>
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    [System.Runtime.InteropServices.GuidAttribute("5A98557C-012F-4E35-893B-2B5AFD71F344")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _Requirements : System.Collections.IEnumerable
    {
        /// <summary>
        /// <para> The PageSize property returns an integer that represents the currently
        /// full collection&apos;s page size. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        int PageSize
        {
            // This getter and set_PageSize share DispId 1745027117. COM tells a property get from
            // a property put by invoke kind, not by id, so the ids have to stay equal. The setter
            // is declared as a separate method taking ref int, so the C# property is read-only. To
            // assign a page size, put the value in a local and call set_PageSize(ref local); a
            // literal cannot be passed by ref. The interface is dual, which means early-bound
            // calls go through slots given by declaration order. The getter has to stay before
            // Pages and set_PageSize exactly as declared, or every later member shifts to another
            // native function.
            get;
        }
        
        /// <summary>
        /// <para> The Pages property returns an integer that represents the currently
        /// full collection&apos;s number of pages. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        int Pages
        {
            // Pages shares DispId 1745027116 with set_Pages and follows the same pattern as
            // PageSize. The getter is exposed as a read-only C# property, and writes go through
            // set_Pages with a ref int variable. The two page getters come first, then the two
            // page setters. That ordering is part of the slot layout and must not be rearranged to
            // pair each getter with its setter.
            get;
        }
        /// <summary>
        /// <para> The PageSize property sets the currently full collection&apos;s
        /// page size. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027117)]
        void set_PageSize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref int p0);
        
        /// <summary>
        /// <para> The Pages property sets the currently full collection&apos;s
        /// number of pages. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        void set_Pages([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref int p0);
        
        /// <summary>
        /// <para> The BlockSize property returns the number of buckets per block of requirements
        /// to be retrieved at any given time. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        int BlockSize
        {
            // BlockSize pairs with set_BlockSize under DispId 1745027115. The getter is declared
            // before the setter, and both come after set_Pages and before get_IsInKeyset. Both
            // positions count for the dual interface's slots. Assigning a block size needs a
            // variable passed by ref to set_BlockSize; the property itself has no set accessor.
            get;
        }
        /// <summary>
        /// <para> The BlockSize property sets the number of buckets per block of requirements
        /// to be retrieved at any given time. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        void set_BlockSize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref int p0);
        
        /// <summary>
        /// <para> The IsInKeyset property returns a Boolean that indicates whether the
        /// specified key is part of the current collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        bool get_IsInKeyset([System.Runtime.InteropServices.In()] int lKey);
        
        /// <summary>
        /// <para> The CurrentPosition property returns an integer that represents
        /// the [page] index or the [block] index of the current record cached in the requirement
        /// object. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        int CurrentPosition
        {
            // CurrentPosition pairs with set_CurrentPosition under DispId 1745027107 and is
            // written through set_CurrentPosition(ref int). Per the member comments,
            // GetCurrentRequirement and GetCurrentRequirement_SkipLoad act on the record at this
            // position, and Requery returns the collection to it. Set the position before calling
            // either getter, and read it back after any Move call or Sweep, rather than tracking
            // it separately in managed code. The getter must stay just ahead of its setter and
            // just after get_IsInKeyset to keep the slot order.
            get;
        }
        /// <summary>
        /// <para> The CurrentPosition property sets the [page] index or the [block] index
        /// of the current record cached in the requirement object. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        void set_CurrentPosition([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.OutAttribute()] ref int p0);
        
        /// <summary>
        /// <para> The GetCurrentRequirement method gets the current requirement and populates
        /// it with data from the server. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement GetCurrentRequirement();
        
        /// <summary>
        /// <para> The GetCurrentRequirement method gets the data for the current cached
        /// requirement, that is, the current requirement returned by the CurrentPosition
        /// property. </para>
        /// <para> GetCurrentRequirement_SkipLoad
        ///           
        /// works same as [method number 12 page 488], except that it does not
        /// load data from the server increasing performance if the client already has
        /// the needed data. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement GetCurrentRequirement_SkipLoad();
        
        /// <summary>
        /// <para> The HasRelationships property returns a pointer to the current collection
        /// (Requirements) that identifies which members of the collection have relationships
        /// and what type of relationships those members have, based on the enumRelationshipDirections
        /// value listed below. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ReqProCollection get_HasRelationships([System.Runtime.InteropServices.In()] enumRelationshipDirections eRelDirection);
        
        /// <summary>
        /// <para> The SaveQuery method saves a query object. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Query SaveQuery([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDescription, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionReason);
        
        /// <summary>
        /// <para> The Sweep method positions the object pointer at the first requirement
        /// in a requirements collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        void Sweep();
        
        /// <summary>
        /// <para> The Save method saves all the changes the user has made to the current set
        /// of requirements and can be widely used. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        void Save();
        
        /// <summary>
        /// <para> The Refresh method refreshes the requirement with data currently stored
        /// in the project. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        void Refresh([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementsWeights.eReqWeight_Empty)] [System.Runtime.InteropServices.In()] enumRequirementsWeights eWeight);
        
        /// <summary>
        /// <para> The Requery method reloads the requirements collection, returning it
        /// to the position represented by the value of the CurrentPosition property. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        void Requery([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementsWeights.eReqWeight_Empty)] [System.Runtime.InteropServices.In()] enumRequirementsWeights eWeight, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(true)] [System.Runtime.InteropServices.In()] bool bRetainExisting);
        
        /// <summary>
        /// <para> The Revert method reverts the data to the way it was when it was retrieved
        /// by the client. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        void Revert([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(false)] [System.Runtime.InteropServices.In()] bool bRevertAll);
        
        /// <summary>
        /// <para> The Add method creates a requirement object and optionally assigns its
        /// parent at the same time. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sText, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqTypeLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumReqTypesLookups.eReqTypesLookups_Key)] [System.Runtime.InteropServices.In()] enumReqTypesLookups eReqTypeLookupType, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionLabel, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sVersionReason, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(((short)(0)))] [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vParentReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Empty)] [System.Runtime.InteropServices.In()] enumRequirementLookups eParentReqLookupType);
        
        /// <summary>
        /// <para> The MoveFirst method positions the requirement cursor to the first bucket
        /// in the collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809399)]
        void MoveFirst();
        
        /// <summary>
        /// <para> The MoveLast method positions the requirement cursor to the last bucket
        /// in the collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        void MoveLast();
        
        /// <summary>
        /// <para> The MoveNext method positions the requirement cursor to the next bucket
        /// in the collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809401)]
        void MoveNext();
        
        /// <summary>
        /// <para> The MovePrevious method positions the requirement cursor to the previous
        /// bucket in the collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        void MovePrevious();
        
        /// <summary>
        /// Get an enumerator that can iterate through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
            "1d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// <para> The Remove method removes an item from the collection. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        void Remove([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType);
        
        /// <summary>
        /// <para> The Delete method deletes a requirement from the document and renumbers
        /// the other requirements in the document. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType);
        
        /// <summary>
        /// <para> The DeleteRequirementHierarchy method deletes a requirement and all
        /// of its child requirements from the document. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809405)]
        void DeleteRequirementHierarchy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementDeleteFlags.eReqDelFlag_Empty)] [System.Runtime.InteropServices.In()] enumRequirementDeleteFlags eDeleteFlag, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object vNewParentLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups vNewParentLookupType);
        
        /// <summary>
        /// <para> The Item property gets an item in a collection without loading the data
        /// from the server. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement get_Item_SkipLoad([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType);
        
        /// <summary>
        /// <para> The Item property gets an item in a collection. You do not have to use
        /// this indexer method explicitly. For example, the statements Item(5) and Item[5]
        /// both return the value of item 5, where item 5 is a value indexed in an array. </para>
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Requirement get_Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vReqLookupValue, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.DefaultParameterValue(enumRequirementLookups.eReqLookup_Key)] [System.Runtime.InteropServices.In()] enumRequirementLookups eReqLookupType);
    }
}
#pragma warning restore 1591
