<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.TestCaseDetails" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<%@ Register TagPrefix="uc" TagName="RequirementSelector" Src="UserControls/RequirementSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReleaseSelector" Src="UserControls/ReleaseSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="AttachmentPanel" Src="UserControls/AttachmentPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="HistoryPanel" Src="UserControls/HistoryPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomPropertyPanel" Src="UserControls/CustomPropertyPanel.ascx" %>
<html>
<head>
	<title>ElsaLix | Test Case Details</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmTestCaseDetails" method="post" enctype="multipart/form-data" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Test Cases" />
		<table width="100%">
			<tr>
				<td valign="top" width="220">
					<cc:LinkButtonEx id="btnTestList" runat="server" CausesValidation="False">&lt; Back to the test cases</cc:LinkButtonEx>
					<asp:DataList id="lstTestCases" runat="server" DataSource='<%# testFolderDataSet %>' DataMember="TestCase">
						<ItemTemplate>
							<asp:Image id="imgIcon" runat="server" ImageUrl='<%# DisplayIcon((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "FolderYn")) %>' />
							<cc:LinkButtonEx id="btnTestCase" runat="server" CausesValidation="False" CommandName="TestCaseDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
						</ItemTemplate>
					</asp:DataList>
				</td>
				<td valign="top">
					<h2><asp:Label id="lblTestCaseName" runat="server" /></h2>
					<p><cc:LinkButtonEx id="btnExecuteTest" runat="server" CausesValidation="False">Execute this test case</cc:LinkButtonEx></p>
					<asp:Label id="lblMessage" runat="server" CssClass="Message" />
					<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
					<table>
						<tr><td>Name:</td><td colspan="3">
							<cc:TextBoxEx id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Columns="60" />
							<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtName" ErrorMessage="You need to enter a name" Text="*" />
						</td></tr>
						<tr>
							<td>Owner:</td><td><cc:DropDownListEx id="ddlOwner" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- None --" /></td>
							<td>Author:</td><td><cc:DropDownListEx id="ddlAuthor" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" /></td>
						</tr>
						<tr>
							<td>Active:</td><td><cc:DropDownListEx id="ddlActiveFlag" runat="server" CssClass="DropDownList" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" /></td>
							<td>Status:</td><td>
								<asp:Table id="tblTestCaseExecutionStatus" runat="server">
									<asp:TableRow runat="server"><asp:TableCell runat="server"><asp:Label id="lblTestCaseExecutionStatus" runat="server" /></asp:TableCell></asp:TableRow>
								</asp:Table>
							</td>
						</tr>
						<tr>
							<td>Created On:</td><td><asp:Label id="lblCreationDate" runat="server" /></td>
							<td>Last Executed:</td><td><asp:Label id="lblExecutionDate" runat="server" /></td>
						</tr>
						<tr><td valign="top">Description:</td><td colspan="3"><cc:TextBoxEx id="txtDescription" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="5" Columns="70" RichText="True" /></td></tr>
					</table>
					<p>
						<cc:ImageButtonEx id="btnDetailsUpdate" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Update" />
						<cc:ImageButtonEx id="btnDetailsCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
					</p>
					<p>
						<asp:RadioButton id="radViewTestSteps" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="Test Steps" />
						<asp:RadioButton id="radViewTestRuns" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="Test Runs" />
						<asp:RadioButton id="radViewCoverage" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="Requirements Coverage" />
						<asp:RadioButton id="radViewReleases" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="Releases" />
						<asp:RadioButton id="radViewAttachments" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="Attachments" />
						<asp:RadioButton id="radViewHistory" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="History" />
						<asp:RadioButton id="radViewCustomProperties" runat="server" GroupName="TestCaseView" AutoPostBack="True" Text="Custom Properties" />
					</p>
					<cc:DataGridEx id="grdTestStepList" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" DataSource='<%# testCaseDataSet %>' DataMember="TestStep">
						<HeaderStyle CssClass="Header" />
						<SubHeaderStyle CssClass="SubHeader" />
						<AlternatingItemStyle CssClass="AlternatingItem" />
						<Columns>
							<cc:TemplateColumn HeaderText="Step" SubHeaderColumnSpan="5">
								<SubHeaderTemplate>
									<cc:ImageButtonEx id="btnInsertStep" runat="server" ImageUrl="Images/ButtonInsertStep.gif" AlternateText="Insert Step" CommandName="InsertStep" CausesValidation="False" />
									<cc:ImageButtonEx id="btnInsertLink" runat="server" ImageUrl="Images/ButtonInsertLink.gif" AlternateText="Insert Link" CommandName="InsertLink" CausesValidation="False" />
									<cc:ImageButtonEx id="btnDeleteStep" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" CommandName="Delete" CausesValidation="False" Confirmation="True" />
									<cc:ImageButtonEx id="btnMoveUp" runat="server" ImageUrl="Images/ButtonMoveUp.gif" AlternateText="Move Up" CommandName="MoveUp" CausesValidation="False" />
									<cc:ImageButtonEx id="btnMoveDown" runat="server" ImageUrl="Images/ButtonMoveDown.gif" AlternateText="Move Down" CommandName="MoveDown" CausesValidation="False" />
									<cc:ImageButtonEx id="btnRefresh" runat="server" ImageUrl="Images/ButtonRefresh.gif" AlternateText="Refresh" CommandName="Refresh" CausesValidation="False" />
								</SubHeaderTemplate>
								<ItemTemplate>
									<cc:CheckBoxEx id="chkTestStep" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "TestStepId") %>' />
									<asp:Label id="lblPosition" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Position") %>' />
								</ItemTemplate>
							</cc:TemplateColumn>
							<cc:TemplateColumn HeaderText="Description" SubHeaderColumnSpan="-1">
								<ItemTemplate>
									<cc:TextBoxEx id="txtStepDescription" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="3" Columns="40" Text='<%# HttpUtility.HtmlDecode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Description"))) %>' />
									<%# (DataBinder.Eval(Container.DataItem, "LinkedTestCaseId") is int) ? "Calls: " + DataBinder.Eval(Container.DataItem, "LinkedTestCaseName") : "" %>
								</ItemTemplate>
							</cc:TemplateColumn>
							<cc:TemplateColumn HeaderText="Expected Result" SubHeaderColumnSpan="-1">
								<ItemTemplate>
									<cc:TextBoxEx id="txtExpectedResult" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="3" Columns="30" Text='<%# HttpUtility.HtmlDecode(Convert.ToString(DataBinder.Eval(Container.DataItem, "ExpectedResult"))) %>' />
								</ItemTemplate>
							</cc:TemplateColumn>
							<cc:TemplateColumn HeaderText="Sample Data" SubHeaderColumnSpan="-1">
								<ItemTemplate>
									<cc:TextBoxEx id="txtSampleData" runat="server" CssClass="TextBox" TextMode="MultiLine" Rows="3" Columns="20" Text='<%# HttpUtility.HtmlDecode(Convert.ToString(DataBinder.Eval(Container.DataItem, "SampleData"))) %>' />
								</ItemTemplate>
							</cc:TemplateColumn>
							<cc:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" SubHeaderColumnSpan="-1" />
						</Columns>
					</cc:DataGridEx>
					<asp:Panel id="pnlTestStepButtons" runat="server">
						<cc:ImageButtonEx id="btnTestStepUpdate" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Update" CausesValidation="False" />
						<cc:ImageButtonEx id="btnTestStepCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
					</asp:Panel>
					<asp:Panel id="pnlTestLinkInsert" runat="server" Visible="False">
						Choose the test case the new step links to:<br />
						<cc:ListBoxEx id="lstLinkedTestCases" runat="server" Rows="10" DataTextField="Name" DataValueField="TestCaseId" /><br />
						<cc:ImageButtonEx id="btnTestLinkInsert" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" CausesValidation="False" />
						<cc:ImageButtonEx id="btnTestLinkCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
					</asp:Panel>
					<asp:DataGrid id="grdTestRunList" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# testRunDataSet %>' DataMember="TestRun">
						<HeaderStyle CssClass="Header" />
						<AlternatingItemStyle CssClass="AlternatingItem" />
						<Columns>
							<cc:BoundColumn DataField="EndDate" HeaderText="Executed On" />
							<asp:BoundColumn DataField="Name" HeaderText="Name" />
							<asp:BoundColumn DataField="TestRunTypeName" HeaderText="Type" />
							<asp:BoundColumn DataField="TesterName" HeaderText="Tester" />
							<asp:BoundColumn DataField="ReleaseVersionNumber" HeaderText="Release" />
							<asp:BoundColumn DataField="ExecutionStatusName" HeaderText="Status" />
							<cc:HyperLinkColumn DataTextField="TestRunId" DataNavigateUrlField="TestRunId" HeaderText="Run #" />
						</Columns>
					</asp:DataGrid>
					<asp:Panel id="pnlTestRunPagination" runat="server">
						<asp:LinkButton id="btnPrevious" runat="server" CausesValidation="False">&lt; Previous</asp:LinkButton>
						<asp:Repeater id="rptPaginationLinks" runat="server">
							<ItemTemplate>
								<asp:LinkButton id="btnPage" runat="server" CausesValidation="False" OnCommand="grdTestRunList_Paginate" CommandArgument='<%# Container.DataItem %>' Text='<%# Container.ItemIndex + 1 %>' />
							</ItemTemplate>
						</asp:Repeater>
						<asp:LinkButton id="btnNext" runat="server" CausesValidation="False">Next &gt;</asp:LinkButton>
					</asp:Panel>
					<asp:Panel id="pnlRequirements" runat="server">
						<uc:RequirementSelector id="tstRequirementSelector" runat="server" />
					</asp:Panel>
					<asp:Panel id="pnlReleases" runat="server">
						<uc:ReleaseSelector id="tstReleaseSelector" runat="server" />
					</asp:Panel>
					<asp:Panel id="pnlAttachments" runat="server">
						<uc:AttachmentPanel id="tstAttachmentPanel" runat="server" />
					</asp:Panel>
					<asp:Panel id="pnlHistory" runat="server">
						<uc:HistoryPanel id="tstHistoryPanel" runat="server" />
					</asp:Panel>
					<asp:Panel id="pnlCustomProperties" runat="server">
						<uc:CustomPropertyPanel id="tstCustomPropertyPanel" runat="server" />
					</asp:Panel>
				</td>
			</tr>
		</table>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
