<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.ReportViewer" %>
<%-- The report in a window of its own (or as a Word / Excel download): the code shows the panel of the
     report type and gives the tabular grid or the narrative repeater its rows; each repeater item loads
     its own test cases, runs, incidents, attachments, history and custom properties (ItemCreated). --%>
<html id="htmDocument" runat="server">
<head>
	<title>ElsaLix | <%# captionTitle %></title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
	<asp:Literal id="ltrHead" runat="server" />
</head>
<body>
	<p><asp:HyperLink id="lnkReportsHome" runat="server" NavigateUrl="Reports.aspx">&lt; Back to the reports</asp:HyperLink></p>
	<h2><%# captionTitle %></h2>
	<asp:Label id="lblMessage" runat="server" CssClass="Message" />
	<asp:Panel id="pnlRequirementsCoverage" runat="server" Visible="False">
			<asp:DataGrid id="grdRequirementsList1" runat="server" CssClass="Grid" AutoGenerateColumns="False">
				<HeaderStyle CssClass="Header" />
				<Columns>
					<asp:BoundColumn DataField="RequirementId" HeaderText="Req #" DataFormatString="RQ{0:000000}" />
					<asp:BoundColumn DataField="Name" HeaderText="Name" />
					<asp:BoundColumn DataField="ImportanceName" HeaderText="Importance" />
					<asp:BoundColumn DataField="ScopeLevelName" HeaderText="Scope" />
					<asp:BoundColumn DataField="AuthorName" HeaderText="Author" />
					<asp:BoundColumn DataField="ReleaseVersionNumber" HeaderText="Release" />
					<asp:BoundColumn DataField="CoverageCountTotal" HeaderText="Covering Tests" />
					<asp:BoundColumn DataField="CoverageCountPassed" HeaderText="Passed" />
					<asp:BoundColumn DataField="CoverageCountFailed" HeaderText="Failed" />
					<asp:BoundColumn DataField="CreationDate" HeaderText="Created On" DataFormatString="{0:d-MMM-yyyy}" />
					<asp:BoundColumn DataField="LastUpdateDate" HeaderText="Last Modified" DataFormatString="{0:d-MMM-yyyy}" />
				</Columns>
			</asp:DataGrid>
			<asp:Repeater id="rptRequirementsList1" runat="server">
				<ItemTemplate>
					<div>
					<h3><%# DataBinder.Eval(Container.DataItem, "RequirementId", "RQ{0:000000}") %>: <%# DataBinder.Eval(Container.DataItem, "Name") %></h3>
					<p>Importance: <%# DataBinder.Eval(Container.DataItem, "ImportanceName") %> | Scope: <%# DataBinder.Eval(Container.DataItem, "ScopeLevelName") %> | Author: <%# DataBinder.Eval(Container.DataItem, "AuthorName") %> | Release: <%# DataBinder.Eval(Container.DataItem, "ReleaseVersionNumber") %> | Covering tests: <%# DataBinder.Eval(Container.DataItem, "CoverageCountTotal") %> (passed <%# DataBinder.Eval(Container.DataItem, "CoverageCountPassed") %>, failed <%# DataBinder.Eval(Container.DataItem, "CoverageCountFailed") %>)</p>
					<p><%# DataBinder.Eval(Container.DataItem, "Description") %></p>
					<asp:Repeater id="rptCustomProperties" runat="server" DataSource='<%# customPropertiesDataSet %>' DataMember="ProjectCustomProperty">
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Alias") %>: <%# GetArtifactValueForCustomProperty((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName"), (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId")) %><br /></ItemTemplate>
					</asp:Repeater>
					<div id="divTestCoverageTitle1" runat="server"><b>Test Coverage</b></div>
					<asp:DataGrid id="grdTestCoverage1" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testCaseDataSet %>' DataMember="TestCase">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="TestCaseId" HeaderText="Test #" DataFormatString="TC{0:000000}" />
							<asp:BoundColumn DataField="Name" HeaderText="Name" />
							<asp:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" />
						</Columns>
					</asp:DataGrid>
					<div id="divAttachmentsTitle1" runat="server"><b>Attachments</b></div>
					<asp:DataGrid id="grdAttachments1" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# attachmentDataSet %>' DataMember="Attachment">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="Filename" HeaderText="Filename" />
							<asp:BoundColumn DataField="Description" HeaderText="Description" />
							<asp:BoundColumn DataField="AuthorName" HeaderText="Uploaded By" />
							<asp:BoundColumn DataField="UploadDate" HeaderText="Uploaded On" DataFormatString="{0:d-MMM-yyyy}" />
						</Columns>
					</asp:DataGrid>
					<div id="divHistoryTitle1" runat="server"><b>History</b></div>
					<asp:DataGrid id="grdHistory1" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# historyDataSet %>' DataMember="ArtifactHistory">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="ChangeDate" HeaderText="Changed On" DataFormatString="{0:d-MMM-yyyy}" />
							<asp:BoundColumn DataField="FieldCaption" HeaderText="Field" />
							<asp:BoundColumn DataField="OldValue" HeaderText="Old Value" />
							<asp:BoundColumn DataField="NewValue" HeaderText="New Value" />
							<asp:BoundColumn DataField="ChangerName" HeaderText="Changed By" />
						</Columns>
					</asp:DataGrid>
					</div>
				</ItemTemplate>
			</asp:Repeater>
	</asp:Panel>
	<asp:Panel id="pnlTestCaseExecution" runat="server" Visible="False">
			<asp:DataGrid id="grdTestCaseList1" runat="server" CssClass="Grid" AutoGenerateColumns="False">
				<HeaderStyle CssClass="Header" />
				<Columns>
					<asp:BoundColumn DataField="TestCaseId" HeaderText="Test #" DataFormatString="TC{0:000000}" />
					<asp:BoundColumn DataField="Name" HeaderText="Name" />
					<asp:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" />
					<asp:BoundColumn DataField="ExecutionDate" HeaderText="Last Executed" DataFormatString="{0:d-MMM-yyyy}" />
					<asp:BoundColumn DataField="AuthorName" HeaderText="Author" />
					<asp:BoundColumn DataField="OwnerName" HeaderText="Owner" />
				</Columns>
			</asp:DataGrid>
			<asp:Repeater id="rptTestCaseList1" runat="server">
				<ItemTemplate>
					<div>
					<h3><%# DataBinder.Eval(Container.DataItem, "TestCaseId", "TC{0:000000}") %>: <%# DataBinder.Eval(Container.DataItem, "Name") %></h3>
					<p>Status: <%# DataBinder.Eval(Container.DataItem, "ExecutionStatusName") %> | Last executed: <%# DataBinder.Eval(Container.DataItem, "ExecutionDate", "{0:d-MMM-yyyy}") %> | Author: <%# DataBinder.Eval(Container.DataItem, "AuthorName") %> | Owner: <%# DataBinder.Eval(Container.DataItem, "OwnerName") %></p>
					<p><%# DataBinder.Eval(Container.DataItem, "Description") %></p>
					<asp:Repeater id="rptCustomProperties" runat="server" DataSource='<%# customPropertiesDataSet %>' DataMember="ProjectCustomProperty">
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Alias") %>: <%# GetArtifactValueForCustomProperty((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName"), (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId")) %><br /></ItemTemplate>
					</asp:Repeater>
					<asp:DataGrid id="grdTestSteps2" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testCaseDataSet %>' DataMember="TestStep">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="Position" HeaderText="Step" />
							<asp:BoundColumn DataField="Description" HeaderText="Description" />
							<asp:BoundColumn DataField="ExpectedResult" HeaderText="Expected Result" />
							<asp:BoundColumn DataField="SampleData" HeaderText="Sample Data" />
						</Columns>
					</asp:DataGrid>
					<div id="divTestRunsTitle1" runat="server"><b>Test Runs</b></div>
					<asp:DataGrid id="grdTestRuns1" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testRunDataSet %>' DataMember="TestRun">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="TestRunId" HeaderText="Run #" DataFormatString="TR{0:000000}" />
							<asp:BoundColumn DataField="EndDate" HeaderText="Executed On" DataFormatString="{0:d-MMM-yyyy}" />
							<asp:BoundColumn DataField="TesterName" HeaderText="Tester" />
							<asp:BoundColumn DataField="ReleaseVersionNumber" HeaderText="Release" />
							<asp:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" />
						</Columns>
					</asp:DataGrid>
					<div id="divIncidentsTitle1" runat="server"><b>Open Incidents</b></div>
					<asp:DataGrid id="grdIncidents1" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="Incident">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="IncidentId" HeaderText="Incident #" DataFormatString="IN{0:000000}" />
							<asp:BoundColumn DataField="Name" HeaderText="Name" />
							<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
							<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
						</Columns>
					</asp:DataGrid>
					<div id="divAttachmentsTitle2" runat="server"><b>Attachments</b></div>
					<asp:DataGrid id="grdAttachments2" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# attachmentDataSet %>' DataMember="Attachment">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="Filename" HeaderText="Filename" />
							<asp:BoundColumn DataField="Description" HeaderText="Description" />
							<asp:BoundColumn DataField="AuthorName" HeaderText="Uploaded By" />
							<asp:BoundColumn DataField="UploadDate" HeaderText="Uploaded On" DataFormatString="{0:d-MMM-yyyy}" />
						</Columns>
					</asp:DataGrid>
					<div id="divHistoryTitle2" runat="server"><b>History</b></div>
					<asp:DataGrid id="grdHistory2" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# historyDataSet %>' DataMember="ArtifactHistory">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="ChangeDate" HeaderText="Changed On" DataFormatString="{0:d-MMM-yyyy}" />
							<asp:BoundColumn DataField="FieldCaption" HeaderText="Field" />
							<asp:BoundColumn DataField="OldValue" HeaderText="Old Value" />
							<asp:BoundColumn DataField="NewValue" HeaderText="New Value" />
							<asp:BoundColumn DataField="ChangerName" HeaderText="Changed By" />
						</Columns>
					</asp:DataGrid>
					</div>
				</ItemTemplate>
			</asp:Repeater>
	</asp:Panel>
	<asp:Panel id="pnlPrintableTestScripts" runat="server" Visible="False">
			<asp:Repeater id="rptTestCaseList2" runat="server" DataSource='<%# pnlPrintableTestScripts.Visible ? testCaseDataSet : null %>' DataMember="TestCase">
				<ItemTemplate>
					<div>
					<h3><%# DataBinder.Eval(Container.DataItem, "TestCaseId", "TC{0:000000}") %>: <%# DataBinder.Eval(Container.DataItem, "Name") %></h3>
					<p><%# DataBinder.Eval(Container.DataItem, "Description") %></p>
					<asp:DataGrid id="grdTestSteps" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testCaseDataSet %>' DataMember="TestStep">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="Position" HeaderText="Step" />
							<asp:BoundColumn DataField="Description" HeaderText="Description" />
							<asp:BoundColumn DataField="ExpectedResult" HeaderText="Expected Result" />
							<asp:BoundColumn DataField="SampleData" HeaderText="Sample Data" />
							<asp:TemplateColumn HeaderText="Actual Result / Pass / Fail"><ItemTemplate>&nbsp;</ItemTemplate></asp:TemplateColumn>
						</Columns>
					</asp:DataGrid>
					<div id="divAttachmentsTitle3" runat="server"><b>Attachments</b></div>
					<asp:DataGrid id="grdAttachments3" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# attachmentDataSet %>' DataMember="Attachment">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="Filename" HeaderText="Filename" />
							<asp:BoundColumn DataField="Description" HeaderText="Description" />
							<asp:BoundColumn DataField="AuthorName" HeaderText="Uploaded By" />
							<asp:BoundColumn DataField="UploadDate" HeaderText="Uploaded On" DataFormatString="{0:d-MMM-yyyy}" />
						</Columns>
					</asp:DataGrid>
					</div>
				</ItemTemplate>
			</asp:Repeater>
	</asp:Panel>
	<asp:Panel id="pnlIncidentStatus" runat="server" Visible="False">
			<asp:DataGrid id="grdIncidentList1" runat="server" CssClass="Grid" AutoGenerateColumns="False">
				<HeaderStyle CssClass="Header" />
				<Columns>
					<asp:BoundColumn DataField="IncidentId" HeaderText="Incident #" DataFormatString="IN{0:000000}" />
					<asp:BoundColumn DataField="Name" HeaderText="Name" />
					<asp:BoundColumn DataField="IncidentTypeName" HeaderText="Type" />
					<asp:BoundColumn DataField="IncidentStatusName" HeaderText="Status" />
					<asp:BoundColumn DataField="PriorityName" HeaderText="Priority" />
					<asp:BoundColumn DataField="SeverityName" HeaderText="Severity" />
					<asp:BoundColumn DataField="OpenerName" HeaderText="Detected By" />
					<asp:BoundColumn DataField="OwnerName" HeaderText="Owned By" />
					<asp:BoundColumn DataField="DetectedReleaseVersionNumber" HeaderText="Detected Release" />
					<asp:BoundColumn DataField="ResolvedReleaseVersionNumber" HeaderText="Resolved Release" />
					<asp:BoundColumn DataField="VerifiedReleaseVersionNumber" HeaderText="Verified Release" />
					<asp:BoundColumn DataField="CreationDate" HeaderText="Detected On" DataFormatString="{0:d-MMM-yyyy}" />
					<asp:BoundColumn DataField="ClosedDate" HeaderText="Closed On" DataFormatString="{0:d-MMM-yyyy}" />
				</Columns>
			</asp:DataGrid>
			<asp:Repeater id="rptIncidentList1" runat="server">
				<ItemTemplate>
					<div>
					<h3><%# DataBinder.Eval(Container.DataItem, "IncidentId", "IN{0:000000}") %>: <%# DataBinder.Eval(Container.DataItem, "Name") %></h3>
					<p>Type: <%# DataBinder.Eval(Container.DataItem, "IncidentTypeName") %> | Status: <%# DataBinder.Eval(Container.DataItem, "IncidentStatusName") %> | Priority: <%# DataBinder.Eval(Container.DataItem, "PriorityName") %> | Severity: <%# DataBinder.Eval(Container.DataItem, "SeverityName") %></p>
					<p>Detected by: <%# DataBinder.Eval(Container.DataItem, "OpenerName") %> on <%# DataBinder.Eval(Container.DataItem, "CreationDate", "{0:d-MMM-yyyy}") %> | Owned by: <%# DataBinder.Eval(Container.DataItem, "OwnerName") %> | Closed on: <%# DataBinder.Eval(Container.DataItem, "ClosedDate", "{0:d-MMM-yyyy}") %></p>
					<p>Releases: detected <%# DataBinder.Eval(Container.DataItem, "DetectedReleaseVersionNumber") %>, resolved <%# DataBinder.Eval(Container.DataItem, "ResolvedReleaseVersionNumber") %>, verified <%# DataBinder.Eval(Container.DataItem, "VerifiedReleaseVersionNumber") %></p>
					<p><%# DataBinder.Eval(Container.DataItem, "Description") %></p>
					<p><%# DataBinder.Eval(Container.DataItem, "Resolution") %></p>
					<asp:Repeater id="rptCustomProperties" runat="server" DataSource='<%# customPropertiesDataSet %>' DataMember="ProjectCustomProperty">
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Alias") %>: <%# GetArtifactValueForCustomProperty((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName"), (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId")) %><br /></ItemTemplate>
					</asp:Repeater>
					<div id="divAttachmentsTitle4" runat="server"><b>Attachments</b></div>
					<asp:DataGrid id="grdAttachments4" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# attachmentDataSet %>' DataMember="Attachment">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="Filename" HeaderText="Filename" />
							<asp:BoundColumn DataField="Description" HeaderText="Description" />
							<asp:BoundColumn DataField="AuthorName" HeaderText="Uploaded By" />
							<asp:BoundColumn DataField="UploadDate" HeaderText="Uploaded On" DataFormatString="{0:d-MMM-yyyy}" />
						</Columns>
					</asp:DataGrid>
					<div id="divHistoryTitle4" runat="server"><b>History</b></div>
					<asp:DataGrid id="grdHistory4" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# historyDataSet %>' DataMember="ArtifactHistory">
						<HeaderStyle CssClass="Header" />
						<Columns>
							<asp:BoundColumn DataField="ChangeDate" HeaderText="Changed On" DataFormatString="{0:d-MMM-yyyy}" />
							<asp:BoundColumn DataField="FieldCaption" HeaderText="Field" />
							<asp:BoundColumn DataField="OldValue" HeaderText="Old Value" />
							<asp:BoundColumn DataField="NewValue" HeaderText="New Value" />
							<asp:BoundColumn DataField="ChangerName" HeaderText="Changed By" />
						</Columns>
					</asp:DataGrid>
					</div>
				</ItemTemplate>
			</asp:Repeater>
	</asp:Panel>
</body>
</html>
