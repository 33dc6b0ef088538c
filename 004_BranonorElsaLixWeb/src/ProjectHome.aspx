<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.ProjectHome" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%-- Project home dashboard; code-behind ProjectHome.aspx.cs (class ProjectHome). --%>
<html>
<head>
	<title>ElsaLix | Project Home</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmProjectHome" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Project Home" />
		<p>Release: <cc:DropDownListEx id="ddlSelectRelease" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- All Releases --" /></p>
		<table id="tblProjectOverview" runat="server" class="Grid">
			<tr><td class="Header" colspan="2">Project Overview</td></tr>
			<tr><td>Name:</td><td><asp:Label id="lblProjectName" runat="server" /> <asp:Label id="lblProjectId" runat="server" /></td></tr>
			<tr><td>Description:</td><td><asp:Label id="lblProjectDescription" runat="server" /></td></tr>
			<tr><td>Website:</td><td><asp:HyperLink id="lnkProjectWebsite" runat="server" Target="_blank" /></td></tr>
			<tr><td>Owners:</td><td>
				<asp:DataList id="lstProjectOwners" runat="server" DataSource='<%# projectOwnersDataSet %>' DataMember="User">
					<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "FullName") %></ItemTemplate>
				</asp:DataList>
			</td></tr>
		</table>
		<div id="divSpacer1" runat="server">&nbsp;</div>
		<cc:DataGridEx id="grdRequirementSummary" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# requirementSummaryDataSet %>' DataMember="RequirementSummary">
			<HeaderStyle CssClass="Header" />
			<Columns>
				<asp:TemplateColumn>
					<HeaderTemplate>
						<asp:LinkButton id="btnViewRequirements" runat="server" CommandName="ViewRequirements">Requirements Summary</asp:LinkButton>
					</HeaderTemplate>
					<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ScopeLevelName") %></ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="1" HeaderText="Critical" />
				<asp:BoundColumn DataField="2" HeaderText="High" />
				<asp:BoundColumn DataField="3" HeaderText="Medium" />
				<asp:BoundColumn DataField="4" HeaderText="Low" />
				<asp:BoundColumn DataField="None" HeaderText="(None)" />
				<asp:BoundColumn DataField="Total" HeaderText="TOTAL" />
			</Columns>
		</cc:DataGridEx>
		<div id="divSpacer2" runat="server">&nbsp;</div>
		<table id="tblRequirementsCoverage" runat="server" class="Grid">
			<tr><td class="Header"><asp:LinkButton id="btnViewRequirementsCoverage" runat="server">Requirements Coverage</asp:LinkButton></td></tr>
			<tr><td><cc:BarChart id="chtRequirementsCoverage" runat="server" DataSource='<%# requirementsCoverageDataSet %>' DataMember="RequirementsCoverage" DataTextField="CoverageStatus" DataValueField="CoverageCount" /></td></tr>
		</table>
		<div id="divSpacer3" runat="server">&nbsp;</div>
		<table id="tblTestExecutionStatus" runat="server" class="Grid">
			<tr><td class="Header" colspan="2"><asp:LinkButton id="btnViewTestExecutionStatus" runat="server">Test Execution Status</asp:LinkButton></td></tr>
			<tr>
				<td><cc:BarChart id="chtTestExecutionStatus" runat="server" DataSource='<%# executionStatusDataSet %>' DataMember="ExecutionStatusSummary" DataTextField="ExecutionStatusName" DataValueField="StatusCount" /></td>
				<td valign="top">
					Test runs by day:
					<asp:DataList id="lstDailyRunCount" runat="server" DataSource='<%# dailyRunCountDataSet %>' DataMember="TestRunDailyCount">
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ExecutionDate", FORMAT_DATE) %>: <%# DataBinder.Eval(Container.DataItem, "ExecutionCount") %></ItemTemplate>
					</asp:DataList>
					Total test runs: <asp:Label id="lblTotalRunCount" runat="server" />
				</td>
			</tr>
		</table>
		<div id="divSpacer4" runat="server">&nbsp;</div>
		<cc:DataGridEx id="grdIssueList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# issuesDataSet %>' DataMember="Incident">
			<HeaderStyle CssClass="Header" />
			<Columns>
				<asp:TemplateColumn>
					<HeaderTemplate>
						Top Open Issues <asp:LinkButton id="btnViewAllIssues" runat="server" CommandName="ViewAll">(view all)</asp:LinkButton>
					</HeaderTemplate>
					<ItemTemplate>
						<asp:LinkButton id="btnViewIssue" runat="server" CommandName="ViewIncident" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
				<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
			</Columns>
		</cc:DataGridEx>
		<div id="divSpacer5" runat="server">&nbsp;</div>
		<cc:DataGridEx id="grdRiskList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# risksDataSet %>' DataMember="Incident">
			<HeaderStyle CssClass="Header" />
			<Columns>
				<asp:TemplateColumn>
					<HeaderTemplate>
						Top Open Risks <asp:LinkButton id="btnViewAllRisks" runat="server" CommandName="ViewAll">(view all)</asp:LinkButton>
					</HeaderTemplate>
					<ItemTemplate>
						<asp:LinkButton id="btnViewRisk" runat="server" CommandName="ViewIncident" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
				<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
			</Columns>
		</cc:DataGridEx>
		<div id="divSpacer6" runat="server">&nbsp;</div>
		<%-- the priority columns are added by the code; the first column's header spans them all --%>
		<cc:DataGridEx id="grdIncidentSummary" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" ShowFooter="True" DataSource='<%# incidentSummaryDataSet %>' DataMember="IncidentSummary">
			<HeaderStyle CssClass="Header" />
			<SubHeaderStyle CssClass="SubHeader" />
			<FooterStyle CssClass="Footer" />
			<Columns>
				<cc:TemplateColumn>
					<HeaderTemplate>
						<asp:LinkButton id="btnViewIncidents" runat="server" CommandName="ViewDetails">Incident Summary</asp:LinkButton>
						<cc:DropDownListEx id="ddlIncidentType" runat="server" CssClass="DropDownList" DataSource='<%# incidentTypeDataSet %>' DataMember="IncidentType" DataTextField="Name" DataValueField="IncidentTypeId" NoValueItem="True" NoValueItemText="-- All Types --" />
						<asp:LinkButton id="btnFilterIncidents" runat="server" CommandName="Filter">Filter</asp:LinkButton>
					</HeaderTemplate>
					<SubHeaderTemplate>Status</SubHeaderTemplate>
					<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "IncidentStatusName") %></ItemTemplate>
					<FooterTemplate>Total</FooterTemplate>
				</cc:TemplateColumn>
			</Columns>
		</cc:DataGridEx>
		<div>&nbsp;</div>
		<cc:DataGridEx id="grdRequirementIncidentCount" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# requirementIncidentCountDataSet %>' DataMember="RequirementIncidentCount">
			<HeaderStyle CssClass="Header" />
			<Columns>
				<asp:TemplateColumn HeaderText="Requirement">
					<ItemTemplate><%# DisplayIndent((string)DataBinder.Eval(Container.DataItem, "IndentLevel")) %><%# DataBinder.Eval(Container.DataItem, "Name") %></ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="IncidentOpenCount" HeaderText="Open Incidents" />
				<asp:BoundColumn DataField="IncidentTotalCount" HeaderText="Total Incidents" />
			</Columns>
		</cc:DataGridEx>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
