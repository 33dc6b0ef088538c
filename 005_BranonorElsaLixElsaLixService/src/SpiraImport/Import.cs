/*
 * Wraps a remote SOAP import service in a client class: each public method becomes one HTTP
 * request to the URL chosen in the constructor. Each operation appears three times. A blocking
 * method calls the inherited Invoke and casts element 0 of the returned array. A Begin/End pair
 * starts the same request through BeginInvoke and later reads its outcome through EndInvoke. The
 * methods share only what the base class holds, such as Url, credentials and timeout. The class
 * enforces no order between Authenticate, ConnectToProject, Disconnect and the rest, and passes no
 * session value from one call to the next.
 */
namespace Branonor.ElsaLix.ElsaLixService.SpiraImport {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <summary>
    /// The debugger steps over these thin wrappers instead of into them, so stepping from calling
    /// code goes straight to its next line. The binding attribute below gives the binding name and
    /// the XML namespace that every operation in this class uses. Inheriting SoapHttpClientProtocol
    /// supplies Invoke, BeginInvoke, EndInvoke and the Url, timeout and credential settings that
    /// all methods share.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ImportSoap", Namespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/")]
    public class Import : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets Url once per instance. Assigning Url later, on the instance, sends all further
        /// calls from that instance to the new address.
        /// </summary>
        public Import() {
            // Reads the endpoint address from the application settings section of the
            // configuration file, looked up under this exact key. Renaming the key without
            // changing the configuration silently drops back to the default address.
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["ElsaLixService.SpiraImport.Import"];
            // Only a missing key counts as absent. A key present with an empty value is not null,
            // so that empty string would be assigned as the URL and the first call would fail
            // instead of using the default.
            if ((urlSetting != null)) {
                this.Url = urlSetting + "";
            }
            else {
                // Fallback used when the setting is missing, pointing at a service on the local
                // machine. A deployment without the setting therefore talks to localhost rather
                // than raising an error at construction.
                this.Url = "http://localhost/ElsaLix/Services/Import.asmx";
            }
        }
        
        /// <summary>
        /// Document style with literal use and wrapped parameters: the request body is one element
        /// named after the operation in the namespace given here, holding one child element per
        /// parameter, in declaration order. Because the parameter names become the element names on
        /// the wire, renaming a parameter changes the message the server receives. The first string
        /// is sent as the SOAPAction header and must match the server's operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/ConnectToProject", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConnectToProject(int projectId) {
            // Invoke serializes the argument array, posts it to Url and blocks until the reply
            // arrives. A SOAP fault from the server surfaces as a SoapException, and a transport
            // failure as a WebException; neither is caught here.
            object[] results = this.Invoke("ConnectToProject", new object[] {
                        projectId});
            // Invoke returns the return value at index 0. The cast unboxes it, so a reply whose
            // value is not a boolean throws InvalidCastException here rather than returning false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The callback, if given,
        /// runs when the reply arrives, and asyncState is handed back on the IAsyncResult for the
        /// caller's own use.
        /// </summary>
        public System.IAsyncResult BeginConnectToProject(int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConnectToProject", new object[] {
                        projectId}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginConnectToProject on this same instance. It
        /// blocks until the reply is in, rethrows any fault or transport error from the request,
        /// and otherwise reads index 0 exactly as the blocking form does.
        /// </summary>
        public bool EndConnectToProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes three strings and returns an integer. The cast below shows the server answers with
        /// an int, which a caller can then pass to ConnectToProject.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/CreateProject", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateProject(string name, string description, string url) {
            // The array order must follow the parameter order, since the serializer pairs array
            // slots with the method's parameters by position. Swapping two strings here would send
            // each value under the other's element name.
            object[] results = this.Invoke("CreateProject", new object[] {
                        name,
                        description,
                        url});
            // An int is unboxed from the reply; a missing or differently typed value makes this
            // cast throw instead of yielding zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of CreateProject. The argument array is built the same way as in the
        /// blocking form, so both send identical messages.
        /// </summary>
        public System.IAsyncResult BeginCreateProject(string name, string description, string url, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateProject", new object[] {
                        name,
                        description,
                        url}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call begun by BeginCreateProject and unboxes the integer answer. Calling it
        /// twice with the same IAsyncResult, or with a result from another operation, is not
        /// supported by the base class.
        /// </summary>
        public int EndCreateProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends nine values, among them a plain-text password string inside the SOAP body. Unless
        /// Url uses HTTPS, that value travels unencrypted. The two booleans and the role id are
        /// value types and are always sent, even when the caller has no meaningful value for them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddUser", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddUser(string firstName, string middleInitial, string lastName, string userName, string emailAddress, string password, bool isAdmin, bool isActive, int projectRoleId) {
            // Nine slots, in the same order as the signature. Adding a parameter means adding it
            // here, in the Begin method and in the signature, all at the same position.
            object[] results = this.Invoke("AddUser", new object[] {
                        firstName,
                        middleInitial,
                        lastName,
                        userName,
                        emailAddress,
                        password,
                        isAdmin,
                        isActive,
                        projectRoleId});
            // The integer answer is unboxed from index 0 of the reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous form repeats the full nine-value list. Any change to the blocking
        /// signature must be mirrored here, or the two forms will send different messages.
        /// </summary>
        public System.IAsyncResult BeginAddUser(string firstName, string middleInitial, string lastName, string userName, string emailAddress, string password, bool isAdmin, bool isActive, int projectRoleId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddUser", new object[] {
                        firstName,
                        middleInitial,
                        lastName,
                        userName,
                        emailAddress,
                        password,
                        isAdmin,
                        isActive,
                        projectRoleId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginAddUser and returns the same integer the blocking AddUser would have
        /// returned, after rethrowing any fault raised during the request.
        /// </summary>
        public int EndAddUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// A void operation: the server returns no value. Success is signalled only by the call
        /// returning without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddRequirementTestCoverage", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddRequirementTestCoverage(int requirementId, int testCaseId) {
            // The array returned by Invoke is ignored, since the operation declares no result. A
            // server fault still throws here.
            this.Invoke("AddRequirementTestCoverage", new object[] {
                        requirementId,
                        testCaseId});
        }
        
        /// <summary>
        /// Starts the coverage request asynchronously; the pair of ids is sent in the same order as
        /// in the blocking form.
        /// </summary>
        public System.IAsyncResult BeginAddRequirementTestCoverage(int requirementId, int testCaseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRequirementTestCoverage", new object[] {
                        requirementId,
                        testCaseId}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is still required even though there is no result, because this call is where
        /// any fault from the asynchronous request is rethrown.
        /// </summary>
        public void EndAddRequirementTestCoverage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The counterpart of AddRequirementTestCoverage, with the same two integer parameters but
        /// its own SOAPAction and wrapper element. Mixing up the two names would perform the
        /// opposite change on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RemoveRequirementTestCoverage", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveRequirementTestCoverage(int requirementId, int testCaseId) {
            // As with the add form, nothing is read back; an exception is the only sign of
            // failure.
            this.Invoke("RemoveRequirementTestCoverage", new object[] {
                        requirementId,
                        testCaseId});
        }
        
        /// <summary>
        /// Asynchronous start of the removal; the requirement id goes first and the test case id
        /// second, as in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginRemoveRequirementTestCoverage(int requirementId, int testCaseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveRequirementTestCoverage", new object[] {
                        requirementId,
                        testCaseId}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the removal to finish and surfaces any error; there is no value to return.
        /// </summary>
        public void EndRemoveRequirementTestCoverage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Seven parameters, one of them named indentPosition. Its sibling AddRequirement2 further
        /// down takes a parentRequirementId in that slot instead, and is a separate server
        /// operation. The two are not interchangeable: calling one with the other's value sends it
        /// under a different element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddRequirement", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddRequirement(int releaseId, int statusId, int importanceId, string requirementName, string requirementDescription, int indentPosition, int authorUserId) {
            // The slot order is release, status, importance, name, description, indent, author.
            // The three leading ints and the trailing author id are adjacent ints, so a
            // transposition compiles cleanly and only shows up in the data on the server.
            object[] results = this.Invoke("AddRequirement", new object[] {
                        releaseId,
                        statusId,
                        importanceId,
                        requirementName,
                        requirementDescription,
                        indentPosition,
                        authorUserId});
            // Returns the integer the server produced for the new requirement, unboxed from index
            // 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form with the identical seven-value list, followed by the callback and
        /// state that the base class keeps for completion.
        /// </summary>
        public System.IAsyncResult BeginAddRequirement(int releaseId, int statusId, int importanceId, string requirementName, string requirementDescription, int indentPosition, int authorUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRequirement", new object[] {
                        releaseId,
                        statusId,
                        importanceId,
                        requirementName,
                        requirementDescription,
                        indentPosition,
                        authorUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginAddRequirement; the integer is read the same way as in the blocking
        /// method.
        /// </summary>
        public int EndAddRequirement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments: the wrapper element is sent empty. The reply is deserialized into an
        /// IncidentData object, and the same type comes back from the other RetrieveIncident
        /// methods below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveIncidentPriorities", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveIncidentPriorities() {
            // An empty array, not null, is passed because Invoke expects one slot per parameter
            // and this operation has none.
            object[] results = this.Invoke("RetrieveIncidentPriorities", new object[0]);
            // A reference cast rather than an unboxing, so a reply that carries no value yields
            // null here instead of throwing. Callers should check for null before reading it.
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Starts the parameterless retrieval asynchronously, again with an empty argument array.
        /// </summary>
        public System.IAsyncResult BeginRetrieveIncidentPriorities(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveIncidentPriorities", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes the retrieval and casts the deserialized object back to IncidentData; a null
        /// reply passes through as null.
        /// </summary>
        public IncidentData EndRetrieveIncidentPriorities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Same shape as RetrieveIncidentPriorities, differing only in operation name and
        /// SOAPAction, and returning the same IncidentData type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveIncidentSeverities", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveIncidentSeverities() {
            // Blocking call with no arguments; the server's reply is deserialized by the base
            // class before being returned in the array.
            object[] results = this.Invoke("RetrieveIncidentSeverities", new object[0]);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for the severities lookup.
        /// </summary>
        public System.IAsyncResult BeginRetrieveIncidentSeverities(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveIncidentSeverities", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the severities as IncidentData once the request started by
        /// BeginRetrieveIncidentSeverities completes.
        /// </summary>
        public IncidentData EndRetrieveIncidentSeverities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Third of the four parameterless lookups that return IncidentData. The shared return type
        /// means the caller must know which call produced a given object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveIncidentTypes", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveIncidentTypes() {
            // No parameters are sent; the result sits at index 0 of the array Invoke returns.
            object[] results = this.Invoke("RetrieveIncidentTypes", new object[0]);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for the types lookup.
        /// </summary>
        public System.IAsyncResult BeginRetrieveIncidentTypes(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveIncidentTypes", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes the types lookup; errors from the request are rethrown here.
        /// </summary>
        public IncidentData EndRetrieveIncidentTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Fourth parameterless lookup, for statuses, built exactly like the other three.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveIncidentStatuses", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveIncidentStatuses() {
            // Sends an empty wrapper element and blocks for the reply.
            object[] results = this.Invoke("RetrieveIncidentStatuses", new object[0]);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start for the statuses lookup.
        /// </summary>
        public System.IAsyncResult BeginRetrieveIncidentStatuses(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveIncidentStatuses", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes the statuses lookup and returns its IncidentData.
        /// </summary>
        public IncidentData EndRetrieveIncidentStatuses(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Fetches by a single integer id into the same IncidentData type used by the lookups. That
        /// object can then be changed and sent back through UpdateIncident.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveIncidentById", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveIncidentById(int incidentId) {
            // The id is boxed into a one-slot array and sent as the only child of the wrapper
            // element.
            object[] results = this.Invoke("RetrieveIncidentById", new object[] {
                        incidentId});
            // Reference cast: a null reply gives null, and any other type throws
            // InvalidCastException.
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of the lookup by id.
        /// </summary>
        public System.IAsyncResult BeginRetrieveIncidentById(int incidentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveIncidentById", new object[] {
                        incidentId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes RetrieveIncidentById and casts the result.
        /// </summary>
        public IncidentData EndRetrieveIncidentById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Sends a whole IncidentData object, serialized by the base class, rather than separate
        /// fields, and returns nothing. Whatever the object holds when the call is made is what the
        /// server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/UpdateIncident", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIncident(IncidentData incidentDataSet) {
            // The object is serialized when Invoke runs, so changes the caller makes afterwards
            // are not sent. A null argument is passed to the serializer as is.
            this.Invoke("UpdateIncident", new object[] {
                        incidentDataSet});
        }
        
        /// <summary>
        /// Asynchronous form. The caller should not modify the IncidentData until the request has
        /// been sent, since serialization happens inside the base class.
        /// </summary>
        public System.IAsyncResult BeginUpdateIncident(IncidentData incidentDataSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIncident", new object[] {
                        incidentDataSet}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the update; there is no return value, only a possible exception.
        /// </summary>
        public void EndUpdateIncident(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Unlike AddRequirement it takes no description, release or indent: only the id, status,
        /// importance, name and author go to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/UpdateRequirement", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateRequirement(int requirementId, int statusId, int importanceId, string requirementName, int authorUserId) {
            // Five values in signature order; status and importance are adjacent ints, so their
            // order must be kept by hand.
            this.Invoke("UpdateRequirement", new object[] {
                        requirementId,
                        statusId,
                        importanceId,
                        requirementName,
                        authorUserId});
        }
        
        /// <summary>
        /// Asynchronous form with the same five values.
        /// </summary>
        public System.IAsyncResult BeginUpdateRequirement(int requirementId, int statusId, int importanceId, string requirementName, int authorUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRequirement", new object[] {
                        requirementId,
                        statusId,
                        importanceId,
                        requirementName,
                        authorUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the requirement update and rethrows any error.
        /// </summary>
        public void EndUpdateRequirement(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Updates a test case by id with a name and two user ids. The author and owner are both
        /// ints and sit next to each other, so callers must keep their order straight.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/UpdateTestCase", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateTestCase(int testCaseId, string testCaseName, int authorUserId, int ownerUserId) {
            // Four slots matching the signature; nothing is read back.
            this.Invoke("UpdateTestCase", new object[] {
                        testCaseId,
                        testCaseName,
                        authorUserId,
                        ownerUserId});
        }
        
        /// <summary>
        /// Asynchronous form of UpdateTestCase.
        /// </summary>
        public System.IAsyncResult BeginUpdateTestCase(int testCaseId, string testCaseName, int authorUserId, int ownerUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTestCase", new object[] {
                        testCaseId,
                        testCaseName,
                        authorUserId,
                        ownerUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the test case update.
        /// </summary>
        public void EndUpdateTestCase(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Same layout as AddRequirement except the sixth parameter is parentRequirementId, which
        /// gives this operation its own element name and SOAPAction. For example, with
        /// indentPosition 3 the first form sends an indentPosition element, while this form would
        /// send 3 under parentRequirementId and the server reads it as an id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddRequirement2", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddRequirement2(int releaseId, int statusId, int importanceId, string requirementName, string requirementDescription, int parentRequirementId, int authorUserId) {
            // Seven slots; the parent id is sixth, between the description and the author.
            object[] results = this.Invoke("AddRequirement2", new object[] {
                        releaseId,
                        statusId,
                        importanceId,
                        requirementName,
                        requirementDescription,
                        parentRequirementId,
                        authorUserId});
            // The server's integer result is unboxed from index 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddRequirement2 with the same seven-value order.
        /// </summary>
        public System.IAsyncResult BeginAddRequirement2(int releaseId, int statusId, int importanceId, string requirementName, string requirementDescription, int parentRequirementId, int authorUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRequirement2", new object[] {
                        releaseId,
                        statusId,
                        importanceId,
                        requirementName,
                        requirementDescription,
                        parentRequirementId,
                        authorUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddRequirement2 and unboxes its integer.
        /// </summary>
        public int EndAddRequirement2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Creates a folder under parentTestFolderId and returns an integer. That integer can be
        /// passed as parentTestFolderId to a later AddTestFolder or AddTestCase to build a tree, so
        /// parent folders must exist before their children are added.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddTestFolder", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTestFolder(string folderName, string folderDescription, int parentTestFolderId, int authorUserId, int ownerUserId) {
            // Name and description come first here, before the ints, unlike the requirement calls,
            // where the ints lead.
            object[] results = this.Invoke("AddTestFolder", new object[] {
                        folderName,
                        folderDescription,
                        parentTestFolderId,
                        authorUserId,
                        ownerUserId});
            // Returns the server's integer for the new folder.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddTestFolder.
        /// </summary>
        public System.IAsyncResult BeginAddTestFolder(string folderName, string folderDescription, int parentTestFolderId, int authorUserId, int ownerUserId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTestFolder", new object[] {
                        folderName,
                        folderDescription,
                        parentTestFolderId,
                        authorUserId,
                        ownerUserId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddTestFolder and unboxes its integer.
        /// </summary>
        public int EndAddTestFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes a test case id and returns a TestRunData object rather than an id. That object is
        /// what SaveTestRun expects back, so CreateTestRun comes first in that sequence.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/CreateTestRun", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TestRunData CreateTestRun(int testCaseId) {
            // The single id is sent as the only child of the wrapper element.
            object[] results = this.Invoke("CreateTestRun", new object[] {
                        testCaseId});
            // Reference cast; a null reply yields null.
            return ((TestRunData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of CreateTestRun.
        /// </summary>
        public System.IAsyncResult BeginCreateTestRun(int testCaseId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTestRun", new object[] {
                        testCaseId}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes CreateTestRun and returns its TestRunData.
        /// </summary>
        public TestRunData EndCreateTestRun(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TestRunData)(results[0]));
        }
        
        /// <summary>
        /// Sends a TestRunData, typically the one CreateTestRun returned after the caller fills it
        /// in, together with an end date. The server returns a TestRunData in turn, which may
        /// differ from the object passed in, so callers should keep the returned one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/SaveTestRun", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TestRunData SaveTestRun(TestRunData testRunDataSet, System.DateTime endDate) {
            // DateTime is a value type and is always serialized; a default DateTime sent here
            // still reaches the server as a date.
            object[] results = this.Invoke("SaveTestRun", new object[] {
                        testRunDataSet,
                        endDate});
            // Returns the server's TestRunData, not the argument passed in.
            return ((TestRunData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form; the run data is serialized inside the base class, so it should stay
        /// unchanged until the request is sent.
        /// </summary>
        public System.IAsyncResult BeginSaveTestRun(TestRunData testRunDataSet, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveTestRun", new object[] {
                        testRunDataSet,
                        endDate}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SaveTestRun and returns the server's copy of the run data.
        /// </summary>
        public TestRunData EndSaveTestRun(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TestRunData)(results[0]));
        }
        
        /// <summary>
        /// Adds a test case under a folder id, as returned by AddTestFolder, and returns an
        /// integer. That integer is what AddTestStep, UpdateTestCase and CreateTestRun take as
        /// testCaseId. The boolean is always sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddTestCase", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTestCase(string testCaseName, string testCaseDescription, int parentTestFolderId, int authorUserId, int ownerUserId, bool activeTestCase) {
            // Six slots: two strings, three ints and a bool, in signature order.
            object[] results = this.Invoke("AddTestCase", new object[] {
                        testCaseName,
                        testCaseDescription,
                        parentTestFolderId,
                        authorUserId,
                        ownerUserId,
                        activeTestCase});
            // Returns the server's integer for the new test case.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddTestCase.
        /// </summary>
        public System.IAsyncResult BeginAddTestCase(string testCaseName, string testCaseDescription, int parentTestFolderId, int authorUserId, int ownerUserId, bool activeTestCase, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTestCase", new object[] {
                        testCaseName,
                        testCaseDescription,
                        parentTestFolderId,
                        authorUserId,
                        ownerUserId,
                        activeTestCase}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddTestCase.
        /// </summary>
        public int EndAddTestCase(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Adds a step to a test case at a given position and returns an integer. How the server
        /// treats a duplicate or out-of-range position is decided there, not here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddTestStep", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTestStep(int testCaseId, int position, string description, string expectedResult, string sampleData) {
            // The test case id and position are both ints and come first; the three strings follow
            // in the order description, expected result, sample data.
            object[] results = this.Invoke("AddTestStep", new object[] {
                        testCaseId,
                        position,
                        description,
                        expectedResult,
                        sampleData});
            // Returns the server's integer for the new step.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddTestStep.
        /// </summary>
        public System.IAsyncResult BeginAddTestStep(int testCaseId, int position, string description, string expectedResult, string sampleData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTestStep", new object[] {
                        testCaseId,
                        position,
                        description,
                        expectedResult,
                        sampleData}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddTestStep.
        /// </summary>
        public int EndAddTestStep(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends a fixed set of 22 values: an artifact id and type, ten strings and ten ints. Every
        /// slot is always transmitted, and the ints cannot be left out, so a caller with nothing to
        /// set still sends a value, such as zero, in each list slot. Adding an eleventh property
        /// would change the message shape for the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddCustomProperties", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddCustomProperties(int artifactId, int artifactTypeId, string text01, string text02, string text03, string text04, string text05, string text06, string text07, string text08, string text09, string text10, int list01, int list02, int list03, int list04, int list05, int list06, int list07, int list08, int list09, int list10) {
            // Slot order is the artifact pair, then the ten text values, then the ten list values.
            // Each name becomes the element name, so text01 through list10 must keep their exact
            // spelling.
            this.Invoke("AddCustomProperties", new object[] {
                        artifactId,
                        artifactTypeId,
                        text01,
                        text02,
                        text03,
                        text04,
                        text05,
                        text06,
                        text07,
                        text08,
                        text09,
                        text10,
                        list01,
                        list02,
                        list03,
                        list04,
                        list05,
                        list06,
                        list07,
                        list08,
                        list09,
                        list10});
        }
        
        /// <summary>
        /// The asynchronous form repeats all 22 values plus callback and state; it must stay in
        /// step with the blocking signature.
        /// </summary>
        public System.IAsyncResult BeginAddCustomProperties(int artifactId, int artifactTypeId, string text01, string text02, string text03, string text04, string text05, string text06, string text07, string text08, string text09, string text10, int list01, int list02, int list03, int list04, int list05, int list06, int list07, int list08, int list09, int list10, System.AsyncCallback callback, object asyncState) {
            // Same 22-slot array as the blocking call, in the same order.
            return this.BeginInvoke("AddCustomProperties", new object[] {
                        artifactId,
                        artifactTypeId,
                        text01,
                        text02,
                        text03,
                        text04,
                        text05,
                        text06,
                        text07,
                        text08,
                        text09,
                        text10,
                        list01,
                        list02,
                        list03,
                        list04,
                        list05,
                        list06,
                        list07,
                        list08,
                        list09,
                        list10}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddCustomProperties; there is no result, only a possible exception.
        /// </summary>
        public void EndAddCustomProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends a name and a color code string and returns an integer. Any format check on the
        /// color code is left to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddIncidentSeverity", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddIncidentSeverity(string name, string colorCode) {
            // Two strings in order: name, then color code.
            object[] results = this.Invoke("AddIncidentSeverity", new object[] {
                        name,
                        colorCode});
            // Unboxes the integer result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddIncidentSeverity.
        /// </summary>
        public System.IAsyncResult BeginAddIncidentSeverity(string name, string colorCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddIncidentSeverity", new object[] {
                        name,
                        colorCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddIncidentSeverity.
        /// </summary>
        public int EndAddIncidentSeverity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Unlike severity and priority, a type takes only a name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddIncidentType", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddIncidentType(string name) {
            // One-slot array holding the name.
            object[] results = this.Invoke("AddIncidentType", new object[] {
                        name});
            // Unboxes the integer result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddIncidentType.
        /// </summary>
        public System.IAsyncResult BeginAddIncidentType(string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddIncidentType", new object[] {
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddIncidentType.
        /// </summary>
        public int EndAddIncidentType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes only a name, like AddIncidentType.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddIncidentStatus", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddIncidentStatus(string name) {
            // One-slot array holding the status name.
            object[] results = this.Invoke("AddIncidentStatus", new object[] {
                        name});
            // Unboxes the integer result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddIncidentStatus.
        /// </summary>
        public System.IAsyncResult BeginAddIncidentStatus(string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddIncidentStatus", new object[] {
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddIncidentStatus.
        /// </summary>
        public int EndAddIncidentStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Takes a name and color code, mirroring AddIncidentSeverity under a different operation
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddIncidentPriority", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddIncidentPriority(string name, string colorCode) {
            // Two strings, name first.
            object[] results = this.Invoke("AddIncidentPriority", new object[] {
                        name,
                        colorCode});
            // Unboxes the integer result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of AddIncidentPriority.
        /// </summary>
        public System.IAsyncResult BeginAddIncidentPriority(string name, string colorCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddIncidentPriority", new object[] {
                        name,
                        colorCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddIncidentPriority.
        /// </summary>
        public int EndAddIncidentPriority(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Twelve values describing one incident. The four leading ids can come from the Add or
        /// RetrieveIncident calls above, and testRunStepId ties the incident to a step of a test
        /// run. closedDate is a non-nullable DateTime and is always sent, even when isClosed is
        /// false, so the server has to decide what the date means in that case.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/AddIncident", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddIncident(int typeId, int priorityId, int severityId, int statusId, string name, string description, string resolution, int testRunStepId, int detectedByUserId, int ownerUserId, System.DateTime closedDate, bool isClosed) {
            // Slot order: four ids, three strings, three more ints, the date and the flag. The run
            // of four ints at the start is easy to transpose without a compile error.
            object[] results = this.Invoke("AddIncident", new object[] {
                        typeId,
                        priorityId,
                        severityId,
                        statusId,
                        name,
                        description,
                        resolution,
                        testRunStepId,
                        detectedByUserId,
                        ownerUserId,
                        closedDate,
                        isClosed});
            // Unboxes the integer the server returns for the new incident.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form with the same twelve values.
        /// </summary>
        public System.IAsyncResult BeginAddIncident(int typeId, int priorityId, int severityId, int statusId, string name, string description, string resolution, int testRunStepId, int detectedByUserId, int ownerUserId, System.DateTime closedDate, bool isClosed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddIncident", new object[] {
                        typeId,
                        priorityId,
                        severityId,
                        statusId,
                        name,
                        description,
                        resolution,
                        testRunStepId,
                        detectedByUserId,
                        ownerUserId,
                        closedDate,
                        isClosed}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddIncident.
        /// </summary>
        public int EndAddIncident(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns the server's clock as a DateTime. Whether it is local or UTC depends on how the
        /// serializer reads the reply, so callers comparing it with local time should check its
        /// Kind.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveServerDateTime", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime RetrieveServerDateTime() {
            // No parameters are sent.
            object[] results = this.Invoke("RetrieveServerDateTime", new object[0]);
            // Unboxes a DateTime; a missing value would throw here rather than yield a default
            // date.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of RetrieveServerDateTime.
        /// </summary>
        public System.IAsyncResult BeginRetrieveServerDateTime(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveServerDateTime", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes RetrieveServerDateTime.
        /// </summary>
        public System.DateTime EndRetrieveServerDateTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Sends a user name and password in the SOAP body and returns a boolean. A false result is
        /// an ordinary return value, not an exception, so callers must check it. Nothing is stored
        /// on this instance, so later calls carry no credential from this one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/Authenticate", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Authenticate(string userName, string password) {
            // Both strings travel as plain element text; unless Url is HTTPS, they are readable in
            // transit.
            object[] results = this.Invoke("Authenticate", new object[] {
                        userName,
                        password});
            // Unboxes the boolean answer.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of Authenticate.
        /// </summary>
        public System.IAsyncResult BeginAuthenticate(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Authenticate", new object[] {
                        userName,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes Authenticate and returns its boolean.
        /// </summary>
        public bool EndAuthenticate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes and returns nothing. Any effect is on the server side, and this instance remains
        /// usable for further calls afterwards.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/Disconnect", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Disconnect() {
            // Empty argument array; a fault still throws.
            this.Invoke("Disconnect", new object[0]);
        }
        
        /// <summary>
        /// Asynchronous form of Disconnect.
        /// </summary>
        public System.IAsyncResult BeginDisconnect(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Disconnect", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes Disconnect and surfaces any error.
        /// </summary>
        public void EndDisconnect(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Returns the project list as a ProjectData object; no arguments are sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveProjectList", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectData RetrieveProjectList() {
            // Empty argument array for a parameterless operation.
            object[] results = this.Invoke("RetrieveProjectList", new object[0]);
            // Reference cast; a null reply yields null, so callers should check before use.
            return ((ProjectData)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of RetrieveProjectList.
        /// </summary>
        public System.IAsyncResult BeginRetrieveProjectList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveProjectList", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes RetrieveProjectList and casts the deserialized ProjectData.
        /// </summary>
        public ProjectData EndRetrieveProjectList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProjectData)(results[0]));
        }
    }
}
