/*
 * Client proxy that calls a SOAP web service over HTTP through the SoapHttpClientProtocol base
 * class, using document/literal wrapped messages. Each remote operation has three members: a
 * blocking call, and a Begin/End pair in which End must receive the IAsyncResult returned by the
 * matching Begin. Each method packs its arguments into an object array in parameter order and
 * passes it, with the operation name, to Invoke or BeginInvoke. Except for Disconnect, which
 * returns nothing, each then casts the first element of the returned array to its result type. The
 * endpoint is set when the object is built, from configuration or a local default, and can be
 * changed afterwards through Url.
 */
using System.Xml.Serialization;
using System.Diagnostics;

namespace Branonor.ElsaLix.ElsaLixService.SpiraExport
{
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these methods instead of into them.
    /// DesignerCategory keeps design tools from opening the class in a designer. The binding
    /// attribute names the namespace that each SoapDocumentMethod below repeats.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExportSoap", Namespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/")]
    public class Export : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Reads the endpoint from appSettings under the key shown. Only a missing key, which
        /// yields null, falls back to the hard-coded local address; an empty value is used as it
        /// is. No CookieContainer is assigned here, so unless a caller sets one, a cookie returned
        /// by one call is not sent with the next.
        /// </summary>
        public Export() {
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["ElsaLixService.SpiraExport.Export"];
            if ((urlSetting != null)) {
                this.Url = ((string)(urlSetting + ""));
            }
            else {
                this.Url = "http://localhost/ElsaLix/Services/Export.asmx";
            }
        }
        
        /// <summary>
        /// Sends the project id and returns the bool the service answers. results[0] is unboxed to
        /// bool, so a reply that carries no value throws instead of returning false, and a SOAP
        /// fault from the server surfaces as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/ConnectToProject", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConnectToProject(int projectId) {
            object[] results = this.Invoke("ConnectToProject", new object[] {projectId});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking. The callback runs when the call finishes, and
        /// asyncState comes back through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginConnectToProject(int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConnectToProject", new object[] {projectId}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginConnectToProject completes, then unpacks the
        /// result the same way as the blocking call. Errors from the call are thrown here, not from
        /// Begin.
        /// </summary>
        public bool EndConnectToProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Returns the IncidentData the service sends for one incident id. The cast is a reference
        /// conversion, so a null result comes back as null instead of throwing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveIncidentById", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveIncidentById(int incidentId) {
            object[] results = this.Invoke("RetrieveIncidentById", new object[] {incidentId});
            return ((IncidentData)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveIncidentById(int incidentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveIncidentById", new object[] {incidentId}, callback, asyncState);
        }
        
        public IncidentData EndRetrieveIncidentById(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Sends startDate as a serialized DateTime. The text written depends on the value's Kind,
        /// so a local time and a UTC time with the same digits can reach the server differently.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveNewIncidents", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IncidentData RetrieveNewIncidents(System.DateTime startDate) {
            object[] results = this.Invoke("RetrieveNewIncidents", new object[] {startDate});
            return ((IncidentData)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveNewIncidents(System.DateTime startDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveNewIncidents", new object[] {startDate}, callback, asyncState);
        }
        
        public IncidentData EndRetrieveNewIncidents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((IncidentData)(results[0]));
        }
        
        /// <summary>
        /// Takes no arguments, so an empty array is sent. The reply is unboxed to DateTime and,
        /// like a bool, throws if it is missing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveServerDateTime", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime RetrieveServerDateTime() {
            object[] results = this.Invoke("RetrieveServerDateTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveServerDateTime(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveServerDateTime", new object[0], callback, asyncState);
        }
        
        public System.DateTime EndRetrieveServerDateTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// The user name and password go into the array in parameter order, which has to match the
        /// order the operation's message expects. The answer is unboxed to bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/Authenticate", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Authenticate(string userName, string password) {
            object[] results = this.Invoke("Authenticate", new object[] {userName, password});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAuthenticate(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Authenticate", new object[] {userName, password}, callback, asyncState);
        }
        
        public bool EndAuthenticate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The operation returns nothing, so the result array from Invoke is discarded; faults
        /// still throw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/Disconnect", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Disconnect() {
            this.Invoke("Disconnect", new object[0]);
        }
        
        public System.IAsyncResult BeginDisconnect(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Disconnect", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the IAsyncResult from BeginDisconnect, even though there is no
        /// result to read, because errors from the call come back only here.
        /// </summary>
        public void EndDisconnect(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Returns the service's ProjectData for the project list; as with incidents, the cast
        /// passes a null result through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.branonor.com/ElsaLix/Services/v1.4.0/RetrieveProjectList", RequestNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", ResponseNamespace="http://www.branonor.com/ElsaLix/Services/v1.4.0/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectData RetrieveProjectList() {
            object[] results = this.Invoke("RetrieveProjectList", new object[0]);
            return ((ProjectData)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveProjectList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveProjectList", new object[0], callback, asyncState);
        }
        
        public ProjectData EndRetrieveProjectList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProjectData)(results[0]));
        }
    }
}
