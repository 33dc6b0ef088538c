<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.GlobalNavigation" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<table width="100%">
	<tr>
		<td><b>ElsaLix</b> | <asp:Label id="lblPageName" runat="server" /></td>
		<td align="right">
			<asp:Label id="lblUserFullName" runat="server" /> <asp:Label id="lblRoleName" runat="server" /> |
			Project: <cc:DropDownListEx id="ddlChooseProject" runat="server" CssClass="DropDownList" AutoPostBack="True" DataTextField="Name" DataValueField="ProjectId" NoValueItem="True" NoValueItemText="-- Select Project --" /> |
			<asp:HyperLink id="lnkMyProfile" runat="server" NavigateUrl="~/UserProfile.aspx">My Profile</asp:HyperLink> |
			<asp:HyperLink id="lnkAdministration" runat="server" NavigateUrl="~/Administration.aspx">Administration</asp:HyperLink>
			<asp:Label id="lblAdminDivider" runat="server">|</asp:Label>
			<asp:HyperLink id="lnkHelp" runat="server">Help</asp:HyperLink> |
			<asp:LinkButton id="btnLogOut" runat="server" CausesValidation="False" OnClick="btnLogOut_Click">Log Out</asp:LinkButton>
		</td>
	</tr>
</table>
<asp:Table id="tblHeader" runat="server" CssClass="TabControl" CellSpacing="0">
	<asp:TableRow runat="server">
		<asp:TableCell id="tdMyPage" runat="server"><asp:HyperLink id="lnkMyPage" runat="server" NavigateUrl="~/ProjectList.aspx">My Page</asp:HyperLink></asp:TableCell>
		<asp:TableCell id="tdProjectHome" runat="server"><asp:HyperLink id="lnkProjectHome" runat="server" NavigateUrl="~/ProjectHome.aspx">Project Home</asp:HyperLink></asp:TableCell>
		<asp:TableCell id="tdRequirements" runat="server"><asp:HyperLink id="lnkRequirements" runat="server" NavigateUrl="~/Requirements.aspx">Requirements</asp:HyperLink></asp:TableCell>
		<asp:TableCell id="tdTestCases" runat="server"><asp:HyperLink id="lnkTestCases" runat="server" NavigateUrl="~/TestCaseList.aspx">Test Cases</asp:HyperLink></asp:TableCell>
		<asp:TableCell id="tdIncidents" runat="server"><asp:HyperLink id="lnkIncidents" runat="server" NavigateUrl="~/IncidentList.aspx">Incidents</asp:HyperLink></asp:TableCell>
		<asp:TableCell id="tdReleases" runat="server"><asp:HyperLink id="lnkReleases" runat="server" NavigateUrl="~/Releases.aspx">Releases</asp:HyperLink></asp:TableCell>
		<asp:TableCell id="tdReports" runat="server"><asp:HyperLink id="lnkReports" runat="server" NavigateUrl="~/Reports.aspx">Reports</asp:HyperLink></asp:TableCell>
	</asp:TableRow>
</asp:Table>
