<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.Releases" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Releases</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmReleases" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Releases" />
		<h2>Release List</h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<p>
			<cc:ImageButtonEx id="btnInsert" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
			<cc:ImageButtonEx id="btnDelete" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnMoveUp" runat="server" ImageUrl="Images/ButtonMoveUp.gif" AlternateText="Move Up" />
			<cc:ImageButtonEx id="btnMoveDown" runat="server" ImageUrl="Images/ButtonMoveDown.gif" AlternateText="Move Down" />
			<cc:ImageButtonEx id="btnRefresh" runat="server" ImageUrl="Images/ButtonRefresh.gif" AlternateText="Refresh" />
			<cc:ImageButtonEx id="btnClearFilters" runat="server" ImageUrl="Images/ButtonClearFilters.gif" AlternateText="Clear Filters" />
		</p>
		<cc:DataGridEx id="grdReleaseList" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" DataSource='<%# releaseDataSet %>' DataMember="Release">
			<HeaderStyle CssClass="Header" />
			<SubHeaderStyle CssClass="SubHeader" />
			<AlternatingItemStyle CssClass="AlternatingItem" />
			<EditItemStyle CssClass="Selected" />
			<Columns>
				<cc:TemplateColumn>
					<ItemTemplate>
						<cc:CheckBoxEx id="chkRelease" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "ReleaseId") %>' />
					</ItemTemplate>
					<EditItemTemplate>
						<cc:CheckBoxEx id="chkRelease" runat="server" MetaData='<%# DataBinder.Eval(Container.DataItem, "ReleaseId") %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Name">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtNameFilter" runat="server" CssClass="TextBox" MetaData="Name" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<asp:HyperLink id="lnkReleaseDetails" runat="server" NavigateUrl='<%# "ReleaseDetails.aspx?releaseId=" + DataBinder.Eval(Container.DataItem, "ReleaseId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
					</ItemTemplate>
					<EditItemTemplate>
						<asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="50" Text='<%# HttpUtility.HtmlDecode((string)DataBinder.Eval(Container.DataItem, "Name")) %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Version #">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtVersionNumberFilter" runat="server" CssClass="TextBox" MetaData="VersionNumber" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "VersionNumber") %>
					</ItemTemplate>
					<EditItemTemplate>
						<asp:TextBox id="txtVersionNumber" runat="server" CssClass="TextBox" MaxLength="10" Text='<%# HttpUtility.HtmlDecode((string)DataBinder.Eval(Container.DataItem, "VersionNumber")) %>' />
					</EditItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Created On">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtCreationDateFilter" runat="server" CssClass="TextBox" MetaData="CreationDate" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "CreationDate", FORMAT_DATE) %>
					</ItemTemplate>
				</cc:TemplateColumn>
				<cc:TemplateColumn HeaderText="Creator">
					<SubHeaderTemplate>
						<cc:DropDownListEx id="ddlCreatorFilter" runat="server" CssClass="DropDownList" MetaData="CreatorId" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Any --" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "CreatorName") %>
					</ItemTemplate>
					<EditItemTemplate>
						<cc:DropDownListEx id="ddlCreator" runat="server" CssClass="DropDownList" DataSource='<%# userDataSet %>' DataMember="User" DataTextField="Name" DataValueField="UserId" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "CreatorId") %>' />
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
				<cc:TemplateColumn HeaderText="Release #">
					<SubHeaderTemplate>
						<cc:TextBoxEx id="txtReleaseIdFilter" runat="server" CssClass="TextBox" MetaData="ReleaseId" Columns="6" />
					</SubHeaderTemplate>
					<ItemTemplate>
						<%# DataBinder.Eval(Container.DataItem, "ReleaseId", "RL{0:000000}") %>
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
						<asp:LinkButton id="btnUpdate" runat="server" CommandName="Update" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "ReleaseId") %>'>Update</asp:LinkButton>
						<asp:LinkButton id="btnCancel" runat="server" CommandName="Cancel" CausesValidation="False">Cancel</asp:LinkButton>
					</EditItemTemplate>
				</cc:TemplateColumn>
			</Columns>
		</cc:DataGridEx>
		<p>
			<cc:ImageButtonEx id="btnInsert2" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
			<cc:ImageButtonEx id="btnDelete2" runat="server" ImageUrl="Images/ButtonDelete.gif" AlternateText="Delete" Confirmation="True" />
			<cc:ImageButtonEx id="btnMoveUp2" runat="server" ImageUrl="Images/ButtonMoveUp.gif" AlternateText="Move Up" />
			<cc:ImageButtonEx id="btnMoveDown2" runat="server" ImageUrl="Images/ButtonMoveDown.gif" AlternateText="Move Down" />
			<cc:ImageButtonEx id="btnRefresh2" runat="server" ImageUrl="Images/ButtonRefresh.gif" AlternateText="Refresh" />
		</p>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
