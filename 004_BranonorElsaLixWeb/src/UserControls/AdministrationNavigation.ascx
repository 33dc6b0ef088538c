<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.AdministrationNavigation" %>
<%@ Import Namespace="Branonor.ElsaLix.Web" %>
<p>
	<asp:HyperLink id="lnkViewEditProjects" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_VIEW_EDIT_PROJECTS %>'>Projects</asp:HyperLink> |
	<asp:HyperLink id="lnkViewEditUsers" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_VIEW_EDIT_USERS %>'>Users</asp:HyperLink> |
	<asp:HyperLink id="lnkProjectMembership" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_PROJECT_MEMBERSHIP %>'>Project Membership</asp:HyperLink> |
	<asp:HyperLink id="lnkActiveUsers" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_ACTIVE_USERS %>'>Active Users</asp:HyperLink> |
	<asp:HyperLink id="lnkEditCustomProperties" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_CUSTOM_PROPERTIES %>'>Custom Properties</asp:HyperLink> |
	<asp:HyperLink id="lnkEditPropertyLists" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_PROPERTY_LISTS %>'>Property Lists</asp:HyperLink> |
	<asp:HyperLink id="lnkEditIncidentTypes" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_INCIDENT_TYPES %>'>Incident Types</asp:HyperLink> |
	<asp:HyperLink id="lnkEditIncidentStatuses" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_INCIDENT_STATUSES %>'>Incident Statuses</asp:HyperLink> |
	<asp:HyperLink id="lnkEditIncidentPriorities" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_INCIDENT_PRIORITIES %>'>Incident Priorities</asp:HyperLink> |
	<asp:HyperLink id="lnkEditIncidentSeverities" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_INCIDENT_SEVERITIES %>'>Incident Severities</asp:HyperLink> |
	<asp:HyperLink id="lnkEditIncidentWorkflows" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_EDIT_INCIDENT_WORKFLOWS %>'>Workflows</asp:HyperLink> |
	<asp:HyperLink id="lnkLicenseDetails" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=" + AdministrationBase.ADMINISTRATION_PANEL_LICENSE_DETAILS %>'>License Details</asp:HyperLink>
</p>
