<%-- Stand-in for the JIRA SOAP endpoint (jirasoapservice-v2) that the ElsaLix service calls. --%>
<%@ WebService Language="C#" Class="Branonor.ElsaLix.Stubs.JiraSoapService.JiraSoapService" %>
