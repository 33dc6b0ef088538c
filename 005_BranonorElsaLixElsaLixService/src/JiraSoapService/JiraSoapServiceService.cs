using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace Branonor.ElsaLix.ElsaLixService.JiraSoapService
{

    /// <summary>
    /// Proxy for the JIRA SOAP service (jirasoapservice-v2, rpc/encoded), with the operations the
    /// synchronization uses. Every operation is sent with an empty SOAPAction, its wrapper in the
    /// request namespace below and its parameters named in0, in1, ...; the beans in
    /// JiraSoapService.cs carry the encoded type names.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="jirasoapservice-v2SoapBinding", Namespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
    public class JiraSoapServiceService : SoapHttpClientProtocol
    {

        /// <summary>
        /// The endpoint comes from the appSettings key when it exists; only a missing key falls
        /// back to the built-in local address.
        /// </summary>
        public JiraSoapServiceService() {
            string urlSetting = System.Configuration.ConfigurationSettings.AppSettings["ElsaLixService.JiraSoapService.JiraSoapServiceService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:8080/rpc/soap/jirasoapservice-v2";
            }
        }

        /// <summary>
        /// Logs in and returns the token the other operations take as in0.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: SoapElementAttribute("loginReturn")]
        public string login(string in0, string in1) {
            object[] results = this.Invoke("login", new object[] {in0, in1});
            return ((string)(results[0]));
        }

        /// <summary>
        /// Creates the issue and returns it as stored, with its key.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: SoapElementAttribute("createIssueReturn")]
        public RemoteIssue createIssue(string in0, RemoteIssue in1) {
            object[] results = this.Invoke("createIssue", new object[] {in0, in1});
            return ((RemoteIssue)(results[0]));
        }

        /// <summary>
        /// Returns the issue with the given key; an unknown key comes back as a SOAP fault.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: SoapElementAttribute("getIssueReturn")]
        public RemoteIssue getIssue(string in0, string in1) {
            object[] results = this.Invoke("getIssue", new object[] {in0, in1});
            return ((RemoteIssue)(results[0]));
        }

        /// <summary>
        /// Returns the comments of the issue with the given key, oldest first.
        /// </summary>
        [SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: SoapElementAttribute("getCommentsReturn")]
        public RemoteComment[] getComments(string in0, string in1) {
            object[] results = this.Invoke("getComments", new object[] {in0, in1});
            return ((RemoteComment[])(results[0]));
        }
    }
}
