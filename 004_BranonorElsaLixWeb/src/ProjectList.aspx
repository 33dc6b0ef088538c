<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.ProjectList" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | My Page</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmProjectList" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="My Page" />
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<h2>My Projects</h2>
		<cc:DataGridEx id="grdProjectList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# projectDataSet %>' DataMember="Project">
			<HeaderStyle CssClass="Header" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<SelectedItemStyle CssClass="Selected" />
			<Columns>
				<asp:TemplateColumn HeaderText="Project">
					<ItemTemplate>
						<asp:LinkButton id="btnSelectProject" runat="server" CommandName="SelectProject" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="Description" HeaderText="Description" />
				<asp:BoundColumn DataField="CreationDate" HeaderText="Created On" DataFormatString="{0:d-MMM-yyyy}" />
				<asp:BoundColumn DataField="ProjectId" HeaderText="Project #" DataFormatString="PR{0:000000}" />
			</Columns>
		</cc:DataGridEx>
		<h2>My Open Incidents</h2>
		<cc:DataGridEx id="grdIncidentList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentsDataSet %>' DataMember="Incident">
			<HeaderStyle CssClass="Header" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<Columns>
				<asp:BoundColumn DataField="IncidentId" HeaderText="Incident #" DataFormatString="IN{0:000000}" />
				<asp:TemplateColumn HeaderText="Name">
					<ItemTemplate>
						<asp:LinkButton id="btnViewIncident" runat="server" CommandName="ViewIncident" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="ProjectName" HeaderText="Project" />
				<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
				<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
				<asp:BoundColumn DataField="IncidentTypeName" HeaderText="Type" />
			</Columns>
		</cc:DataGridEx>
		<h2>My Test Cases</h2>
		<cc:DataGridEx id="grdTestCases" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testCaseDataSet %>' DataMember="TestCase">
			<HeaderStyle CssClass="Header" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<Columns>
				<asp:BoundColumn DataField="TestCaseId" HeaderText="Test #" DataFormatString="TC{0:000000}" />
				<asp:TemplateColumn HeaderText="Name">
					<ItemTemplate>
						<asp:LinkButton id="btnViewTest" runat="server" CommandName="ViewTest" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
				</asp:TemplateColumn>
				<asp:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" />
				<asp:BoundColumn DataField="ProjectName" HeaderText="Project" />
				<asp:TemplateColumn HeaderText="Execute">
					<ItemTemplate>
						<asp:LinkButton id="btnExecuteTest" runat="server" CommandName="ExecuteTest" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' Text="Execute" />
					</ItemTemplate>
				</asp:TemplateColumn>
			</Columns>
		</cc:DataGridEx>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
