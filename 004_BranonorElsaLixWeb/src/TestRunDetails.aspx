<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.TestRunDetails" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Test Run Details</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmTestRunDetails" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Test Cases" />
		<table width="100%">
			<tr>
				<td valign="top" width="200">
					<asp:HyperLink id="lnkTestRunList" runat="server">&lt; Back to the test runs</asp:HyperLink>
					<asp:DataList id="lstTestRuns" runat="server" DataSource='<%# testRunListDataSet %>' DataMember="TestRun">
						<ItemTemplate>
							<asp:LinkButton id="btnTestRun" runat="server" CommandName="TestRunDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestRunId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "TestRunId", "TR{0:000000}") %>' />
						</ItemTemplate>
					</asp:DataList>
				</td>
				<td valign="top">
					<h2>Test Run <asp:Label id="lblTestRunId" runat="server" />: <asp:Label id="lblTestCaseName" runat="server" /></h2>
					<table>
						<tr><td>Test Case:</td><td><asp:HyperLink id="lnkTestCaseId" runat="server" /></td></tr>
						<tr><td>Release:</td><td><asp:HyperLink id="lnkReleaseId" runat="server" /></td></tr>
						<tr><td>Executed On:</td><td><asp:Label id="lblExecutionDate" runat="server" /></td></tr>
					</table>
					<asp:Panel id="pnlAutomatedTest" runat="server">
						<table>
							<tr><td>Status:</td><td><asp:Label id="lblExecutionStatus" runat="server" /></td></tr>
							<tr><td>Tester:</td><td><asp:Label id="lblTesterName" runat="server" /></td></tr>
							<tr><td>Started:</td><td><asp:Label id="lblStartDate" runat="server" /></td></tr>
							<tr><td>Ended:</td><td><asp:Label id="lblEndDate" runat="server" /></td></tr>
							<tr><td>Runner:</td><td><asp:Label id="lblRunnerName" runat="server" /></td></tr>
							<tr><td>Test Name:</td><td><asp:Label id="lblRunnerTestName" runat="server" /></td></tr>
							<tr><td>Assert Count:</td><td><asp:Label id="lblAssertCount" runat="server" /></td></tr>
							<tr><td>Message:</td><td><asp:Label id="lblRunnerMessage" runat="server" /></td></tr>
							<tr><td valign="top">Stack Trace:</td><td><cc:TextBoxEx id="txtStackTrace" runat="server" CssClass="ReadOnlyTextBox" TextMode="MultiLine" Rows="8" Columns="80" ReadOnly="True" /></td></tr>
						</table>
					</asp:Panel>
					<asp:Panel id="pnlManualTest" runat="server">
						<asp:DataGrid id="grdTestRunStepList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testRunDataSet %>' DataMember="TestRunStep">
							<HeaderStyle CssClass="Header" />
							<AlternatingItemStyle CssClass="AlternatingItem" />
							<SelectedItemStyle CssClass="Selected" />
							<Columns>
								<asp:BoundColumn DataField="Position" HeaderText="Step" />
								<asp:BoundColumn DataField="Description" HeaderText="Description" />
								<asp:BoundColumn DataField="ExpectedResult" HeaderText="Expected Result" />
								<asp:BoundColumn DataField="SampleData" HeaderText="Sample Data" />
								<asp:BoundColumn DataField="ActualResult" HeaderText="Actual Result" />
								<asp:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" />
								<asp:TemplateColumn HeaderText="Incidents">
									<ItemTemplate>
										<asp:LinkButton id="btnViewIncidents" runat="server" OnCommand="grdTestRunStepList_HyperLink" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestRunStepId") %>' Text="View" />
									</ItemTemplate>
								</asp:TemplateColumn>
							</Columns>
						</asp:DataGrid>
						<h3><asp:Label id="lblIncidentTitle" runat="server">Incidents for step</asp:Label> <asp:Label id="lblIncidentStepNumber" runat="server" /></h3>
						<asp:DataGrid id="grdIncidentList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="Incident">
							<HeaderStyle CssClass="Header" />
							<AlternatingItemStyle CssClass="AlternatingItem" />
							<Columns>
								<asp:BoundColumn DataField="IncidentId" HeaderText="Incident #" DataFormatString="IN{0:000000}" />
								<asp:TemplateColumn HeaderText="Name">
									<ItemTemplate>
										<asp:LinkButton id="btnIncident" runat="server" CommandName="ViewIncident" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "IncidentId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
									</ItemTemplate>
								</asp:TemplateColumn>
								<asp:BoundColumn DataField="IncidentTypeName" HeaderText="Type" />
								<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
								<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
								<asp:BoundColumn DataField="OwnerName" HeaderText="Owned By" />
								<cc:BoundColumn DataField="CreationDate" HeaderText="Detected On" />
							</Columns>
						</asp:DataGrid>
						<asp:LinkButton id="btnHideIncidents" runat="server">Hide incidents</asp:LinkButton>
					</asp:Panel>
				</td>
			</tr>
		</table>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
