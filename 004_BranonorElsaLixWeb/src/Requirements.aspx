<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.RequirementsMatrix" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Requirements</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmRequirements" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Requirements" />
		<h2>Requirements</h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<p>
			<cc:ImageButtonEx id="btnInsert" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
			<cc:ImageButtonEx id="btnDelete" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnIndent" runat="server" ImageUrl="Images/ButtonIndent.gif" AlternateText="Indent" />
			<cc:ImageButtonEx id="btnOutdent" runat="server" ImageUrl="Images/ButtonOutdent.gif" AlternateText="Outdent" />
			<cc:ImageButtonEx id="btnCopy" runat="server" ImageUrl="Images/ButtonCopy.gif" AlternateText="Copy" />
			<cc:ImageButtonEx id="btnMove" runat="server" ImageUrl="Images/ButtonMove.gif" AlternateText="Move" />
			<cc:ImageButtonEx id="btnRefresh" runat="server" ImageUrl="Images/ButtonRefresh.gif" AlternateText="Refresh" />
			<cc:ImageButtonEx id="btnClearFilters" runat="server" ImageUrl="Images/ButtonClearFilters.gif" AlternateText="Clear Filters" />
			Show: <cc:DropDownListEx id="ddlShowLevel" runat="server" CssClass="DropDownList" AutoPostBack="True" DataTextField="Value" DataValueField="Key" />
		</p>
		<asp:Panel id="pnlMoveConfirm" runat="server" Visible="False">
			Tick the requirement to move the selected ones in front of (none: to the end), then
			<asp:LinkButton id="btnMoveConfirm" runat="server">Move</asp:LinkButton> or
			<asp:LinkButton id="btnMoveCancel" runat="server">Cancel</asp:LinkButton>
		</asp:Panel>
		<asp:Panel id="pnlCopyConfirm" runat="server" Visible="False">
			Tick the requirement to copy the selected ones in front of (none: to the end), then
			<asp:LinkButton id="btnCopyConfirm" runat="server">Copy</asp:LinkButton> or
			<asp:LinkButton id="btnCopyCancel" runat="server">Cancel</asp:LinkButton>
		</asp:Panel>
		<cc:DataGridEx id="grdRequirementsMatrix" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" DataSource='<%# requirementDataSet %>' DataMember="Requirement">
			<HeaderStyle CssClass="Header" />
			<SubHeaderStyle CssClass="SubHeader" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<EditItemStyle CssClass="Selected" />
			<Columns>
				<cc:TemplateColumn HeaderText="Requirement">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtNameFilter" runat="server" CssClass="TextBox" MetaData="Name" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<cc:CheckBoxEx id="chkRequirement" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>' Text='<%# DisplayIndent((string)DataBinder.Eval(Container.DataItem, "IndentLevel")) %>' />
						<asp:ImageButton id="btnExpand" runat="server" CausesValidation="False" OnCommand="btnExpand_Command" CommandName='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>' ImageUrl='<%# DisplayExpand((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "SummaryYn")) %>' />
						<asp:LinkButton id="btnRequirementDetails" runat="server" CausesValidation="False" OnCommand="grdRequirementsMatrix_HyperLink" CommandName="RequirementDetails.aspx" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
					<EditItemTemplate>
						<cc:CheckBoxEx id="chkRequirement" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>' Text='<%# DisplayIndent((string)DataBinder.Eval(Container.DataItem, "IndentLevel")) %>' />
						<asp:ImageButton id="btnExpand" runat="server" CausesValidation="False" OnCommand="btnExpand_Command" CommandName='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>' ImageUrl='<%# DisplayExpand((string)DataBinder.Eval(Container.DataItem, "ExpandedYn"), (string)DataBinder.Eval(Container.DataItem, "SummaryYn")) %>' />
						<asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Columns="40" Text='<%# HttpUtility.HtmlDecode((string)DataBinder.Eval(Container.DataItem, "Name")) %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Importance">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlImportanceFilter" runat="server" CssClass="DropDownList" MetaData="ImportanceId" DataSource='<%# importanceDataSet %>' DataMember="Importance" DataTextField="Name" DataValueField="ImportanceId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "ImportanceName") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlImportance" runat="server" CssClass="DropDownList" DataSource='<%# importanceDataSet %>' DataMember="Importance" DataTextField="Name" DataValueField="ImportanceId" NoValueItem="True" NoValueItemText="-- None --" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "ImportanceId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Scope">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlScopeLevelFilter" runat="server" CssClass="DropDownList" MetaData="ScopeLevelId" DataSource='<%# scopeLevelDataSet %>' DataMember="ScopeLevel" DataTextField="Name" DataValueField="ScopeLevelId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "ScopeLevelName") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlScopeLevel" runat="server" CssClass="DropDownList" DataSource='<%# scopeLevelDataSet %>' DataMember="ScopeLevel" DataTextField="Name" DataValueField="ScopeLevelId" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "ScopeLevelId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Test Coverage">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlCoverageFilter" runat="server" CssClass="DropDownList" MetaData="CoverageId" DataSource='<%# coverageFiltersList %>' DataTextField="Value" DataValueField="Key" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<asp:Label id="lblEqualizer1" runat="server" CssClass="EqualizerGray" /><asp:Label id="lblEqualizer2" runat="server" CssClass="EqualizerGray" /><asp:Label id="lblEqualizer3" runat="server" CssClass="EqualizerGray" /><asp:Label id="lblEqualizer4" runat="server" CssClass="EqualizerGray" /><asp:Label id="lblEqualizer5" runat="server" CssClass="EqualizerGray" /><asp:Label id="lblEqualizer6" runat="server" CssClass="EqualizerGray" />
					</ItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Author">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlAuthorFilter" runat="server" CssClass="DropDownList" MetaData="AuthorId" DataSource='<%# authorDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "AuthorName") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlAuthor" runat="server" CssClass="DropDownList" DataSource='<%# authorDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "AuthorId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Release">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlReleaseFilter" runat="server" CssClass="DropDownList" MetaData="ReleaseId" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "ReleaseVersionNumber") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlRelease" runat="server" CssClass="DropDownList" DataSource='<%# releaseDataSet %>' DataMember="Release" DataTextField="VersionNumber" DataValueField="ReleaseId" NoValueItem="True" NoValueItemText="-- None --" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "ReleaseId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Req #">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtRequirementIdFilter" runat="server" CssClass="TextBox" MetaData="RequirementId" Columns="6" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "RequirementId", "RQ{0:000000}") %>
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
						<asp:LinkButton id="btnUpdate" runat="server" CommandName="Update" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "RequirementId") %>'>Update</asp:LinkButton>
						<asp:LinkButton id="btnCancel" runat="server" CommandName="Cancel" CausesValidation="False">Cancel</asp:LinkButton>
					</EditItemTemplate>
				</cc:TemplateColumn>
			</Columns>
		</cc:DataGridEx>
		<p>
			<cc:ImageButtonEx id="btnInsert2" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
			<cc:ImageButtonEx id="btnDelete2" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnIndent2" runat="server" ImageUrl="Images/ButtonIndent.gif" AlternateText="Indent" />
			<cc:ImageButtonEx id="btnOutdent2" runat="server" ImageUrl="Images/ButtonOutdent.gif" AlternateText="Outdent" />
		</p>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
