<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.TestCaseList" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Test Cases</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmTestCaseList" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Test Cases" />
		<h2>Test Cases</h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<p>
			<cc:ImageButtonEx id="btnNewTest" runat="server" ImageUrl="Images/ButtonNewTest.gif" AlternateText="New Test Case" />
			<cc:ImageButtonEx id="btnNewFolder" runat="server" ImageUrl="Images/ButtonNewFolder.gif" AlternateText="New Folder" />
			<cc:ImageButtonEx id="btnDelete" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnExecute" runat="server" ImageUrl="Images/ButtonExecute.gif" AlternateText="Execute" />
			<cc:ImageButtonEx id="btnCopy" runat="server" ImageUrl="Images/ButtonCopy.gif" AlternateText="Copy" />
			<cc:ImageButtonEx id="btnMove" runat="server" ImageUrl="Images/ButtonMove.gif" AlternateText="Move" />
			<cc:ImageButtonEx id="btnRefresh" runat="server" ImageUrl="Images/ButtonRefresh.gif" AlternateText="Refresh" />
			<cc:ImageButtonEx id="btnClearFilters" runat="server" ImageUrl="Images/ButtonClearFilters.gif" AlternateText="Clear Filters" />
			Release: <cc:DropDownListEx id="ddlSelectRelease" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- All Releases --" />
		</p>
		<asp:Panel id="pnlMoveConfirm" runat="server" Visible="False">
			Tick the folder or test case to move the selected ones in front of (none: to the end), then
			<asp:LinkButton id="btnMoveConfirm" runat="server">Move</asp:LinkButton> or
			<asp:LinkButton id="btnMoveCancel" runat="server">Cancel</asp:LinkButton>
		</asp:Panel>
		<asp:Panel id="pnlCopyConfirm" runat="server" Visible="False">
			Tick the folder or test case to copy the selected ones in front of (none: to the end), then
			<asp:LinkButton id="btnCopyConfirm" runat="server">Copy</asp:LinkButton> or
			<asp:LinkButton id="btnCopyCancel" runat="server">Cancel</asp:LinkButton>
		</asp:Panel>
		<cc:DataGridEx id="grdTestCaseList" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" DataSource='<%# testCaseDataSet %>' DataMember="TestCase">
			<HeaderStyle CssClass="Header" />
			<SubHeaderStyle CssClass="SubHeader" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<EditItemStyle CssClass="Selected" />
			<Columns>
				<cc:TemplateColumn HeaderText="Test Case">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtNameFilter" runat="server" CssClass="TextBox" MetaData="Name" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<cc:CheckBoxEx id="chkTestCase" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' Text='<%# DisplayIndent((string)DataBinder.Eval(Container.DataItem, "IndentLevel")) %>' />
						<asp:ImageButton id="btnExpand" runat="server" CausesValidation="False" OnCommand="btnExpand_Command" CommandName='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' ImageUrl='<%# DisplayExpand((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "FolderYn")) %>' />
						<asp:Image id="imgIcon" runat="server" ImageUrl='<%# DisplayIcon((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "FolderYn")) %>' />
						<asp:LinkButton id="btnTestCaseDetails" runat="server" CausesValidation="False" OnCommand="grdTestCaseList_HyperLink" CommandName="TestCaseDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
					<EditItemTemplate>
						<cc:CheckBoxEx id="chkTestCase" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' Text='<%# DisplayIndent((string)DataBinder.Eval(Container.DataItem, "IndentLevel")) %>' />
						<asp:ImageButton id="btnExpand" runat="server" CausesValidation="False" OnCommand="btnExpand_Command" CommandName='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>' ImageUrl='<%# DisplayExpand((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "FolderYn")) %>' />
						<asp:Image id="imgIcon" runat="server" ImageUrl='<%# DisplayIcon((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "FolderYn")) %>' />
						<asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Columns="40" Text='<%# HttpUtility.HtmlDecode((string)DataBinder.Eval(Container.DataItem, "Name")) %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Status">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlExecutionStatusFilter" runat="server" CssClass="DropDownList" MetaData="ExecutionStatusId" DataSource='<%# executionStatusDataSet %>' DataMember="ExecutionStatus" DataTextField="Name" DataValueField="ExecutionStatusId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "ExecutionStatusName") %>
					</ItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Owner">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlOwnerFilter" runat="server" CssClass="DropDownList" MetaData="OwnerId" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "OwnerName") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlOwner" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- None --" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "OwnerId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Last Executed">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtExecutionDateFilter" runat="server" CssClass="TextBox" MetaData="ExecutionDate" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "ExecutionDate", FORMAT_DATE) %>
					</ItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Author">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlAuthorFilter" runat="server" CssClass="DropDownList" MetaData="AuthorId" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "AuthorName") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlAuthor" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "AuthorId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Active">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlActiveFilter" runat="server" CssClass="DropDownList" MetaData="ActiveYn" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DisplayYnFlag((string)DataBinder.Eval(Container.DataItem, "ActiveYn")) %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlActive" runat="server" CssClass="DropDownList" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "ActiveYn") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Test #">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtTestCaseIdFilter" runat="server" CssClass="TextBox" MetaData="TestCaseId" Columns="6" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "TestCaseId", "TC{0:000000}") %>
					</ItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn>
					<SubHeaderTemplate>
						<asp:LinkButton id="btnFilter" runat="server" CommandName="Filter" CausesValidation="False">Filter</asp:LinkButton>
					</SubHeaderTemplate>
					<ItemTemplate>
						<asp:LinkButton id="btnEdit" runat="server" CommandName="Edit" CausesValidation="False">Edit</asp:LinkButton>
					</ItemTemplate>
					<EditItemTemplate>
						<asp:LinkButton id="btnUpdate" runat="server" CommandName="Update" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "TestCaseId") %>'>Update</asp:LinkButton>
						<asp:LinkButton id="btnCancel" runat="server" CommandName="Cancel" CausesValidation="False">Cancel</asp:LinkButton>
					</EditItemTemplate>
				</cc:TemplateColumn>
			</Columns>
		</cc:DataGridEx>
		<p>
			<cc:ImageButtonEx id="btnNewTest2" runat="server" ImageUrl="Images/ButtonNewTest.gif" AlternateText="New Test Case" />
			<cc:ImageButtonEx id="btnNewFolder2" runat="server" ImageUrl="Images/ButtonNewFolder.gif" AlternateText="New Folder" />
			<cc:ImageButtonEx id="btnDelete2" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnExecute2" runat="server" ImageUrl="Images/ButtonExecute.gif" AlternateText="Execute" />
		</p>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
