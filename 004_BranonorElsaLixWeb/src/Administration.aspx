<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.Administration" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdministrationNavigation" Src="UserControls/AdministrationNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Administration</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmAdministration" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Administration" />
		<uc:AdministrationNavigation id="tstAdministrationNavigation" runat="server" />
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<asp:Panel id="pnlViewEditProjects" runat="server">
			<h2>Projects</h2>
			<cc:DataGridEx id="grdProjectList" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" AllowPaging="True" PageSize="15" DataSource='<%# projectDataSet %>' DataMember="Project">
				<PagerStyle Mode="NumericPages" Position="Bottom" />
				<HeaderStyle CssClass="Header" />
				<SubHeaderStyle CssClass="SubHeader" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<EditItemStyle CssClass="Selected" />
				<Columns>
					<cc:TemplateColumn HeaderText="Name">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtNameFilter" runat="server" CssClass="TextBox" MetaData="Name" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Name") %></ItemTemplate>
						<EditItemTemplate>
							<asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="50" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
						</EditItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Web Site">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtWebsiteFilter" runat="server" CssClass="TextBox" MetaData="WebSite" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Website") %></ItemTemplate>
						<EditItemTemplate>
							<asp:TextBox id="txtWebsite" runat="server" CssClass="TextBox" MaxLength="255" Text='<%# DataBinder.Eval(Container.DataItem, "Website") %>' />
						</EditItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Created On">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtCreationDateFilter" runat="server" CssClass="TextBox" MetaData="CreationDate" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "CreationDate", FORMAT_DATE) %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<SubHeaderTemplate>
							<cc:DropDownListEx id="ddlActiveFilter" runat="server" CssClass="DropDownList" MetaData="ActiveYn" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" NoValueItem="True" NoValueItemText="-- Any --" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DisplayYnFlag((string)DataBinder.Eval(Container.DataItem, "ActiveYn")) %></ItemTemplate>
						<EditItemTemplate>
							<cc:DropDownListEx id="ddlActive" runat="server" CssClass="DropDownList" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "ActiveYn") %>' />
						</EditItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Project #">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtProjectIdFilter" runat="server" CssClass="TextBox" MetaData="ProjectId" Columns="6" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ProjectId", "PR{0:000000}") %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Description">
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Description") %></ItemTemplate>
						<EditItemTemplate>
							<asp:TextBox id="txtDescription" runat="server" CssClass="TextBox" Text='<%# DataBinder.Eval(Container.DataItem, "Description") %>' />
						</EditItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn>
						<SubHeaderTemplate>
							<asp:LinkButton id="btnFilter" runat="server" CommandName="Filter" CausesValidation="False">Filter</asp:LinkButton>
						</SubHeaderTemplate>
						<ItemTemplate>
							<asp:LinkButton id="btnEdit" runat="server" CommandName="Edit" CausesValidation="False">Edit</asp:LinkButton>
						</ItemTemplate>
						<EditItemTemplate>
							<asp:LinkButton id="btnUpdate" runat="server" CommandName="Update" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "ProjectId") %>'>Update</asp:LinkButton>
							<asp:LinkButton id="btnCancel" runat="server" CommandName="Cancel" CausesValidation="False">Cancel</asp:LinkButton>
						</EditItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<h3>Add a new project</h3>
			<p>
				Name: <cc:TextBoxEx id="txtNewProjectName" runat="server" CssClass="TextBox" MaxLength="50" />
				Description: <cc:TextBoxEx id="txtNewProjectDescription" runat="server" CssClass="TextBox" />
				Web Site: <cc:TextBoxEx id="txtNewProjectWebsite" runat="server" CssClass="TextBox" MaxLength="255" />
				Active: <cc:DropDownListEx id="ddlNewProjectActive" runat="server" CssClass="DropDownList"><asp:ListItem Value="Y">Yes</asp:ListItem><asp:ListItem Value="N">No</asp:ListItem></cc:DropDownListEx>
				<cc:ImageButtonEx id="btnInsertProject" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlViewEditUsers" runat="server">
			<h2>Users</h2>
			<p><a href="AdministrationUserDetails.aspx">Add a new user</a></p>
			<cc:DataGridEx id="grdUserList" runat="server" CssClass="Grid" AutoGenerateColumns="False" ShowSubHeader="True" AllowPaging="True" PageSize="15" DataSource='<%# userDataSet %>' DataMember="User">
				<PagerStyle Mode="NumericPages" Position="Bottom" />
				<HeaderStyle CssClass="Header" />
				<SubHeaderStyle CssClass="SubHeader" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<cc:TemplateColumn HeaderText="First Name">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtFirstNameFilter" runat="server" CssClass="TextBox" MetaData="FirstName" />
						</SubHeaderTemplate>
						<ItemTemplate>
							<asp:HyperLink id="lnkUserDetails" runat="server" NavigateUrl='<%# "AdministrationUserDetails.aspx?userId=" + DataBinder.Eval(Container.DataItem, "UserId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "FirstName") %>' />
						</ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="M.I.">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtMiddleInitialFilter" runat="server" CssClass="TextBox" MetaData="MiddleInitial" Columns="2" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "MiddleInitial") %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Last Name">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtLastNameFilter" runat="server" CssClass="TextBox" MetaData="LastName" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "LastName") %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="User Name">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtUserNameFilter" runat="server" CssClass="TextBox" MetaData="UserName" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "UserName") %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Admin">
						<SubHeaderTemplate>
							<cc:DropDownListEx id="ddlAdminFilter" runat="server" CssClass="DropDownList" MetaData="AdminYn" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" NoValueItem="True" NoValueItemText="-- Any --" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DisplayYnFlag((string)DataBinder.Eval(Container.DataItem, "AdminYn")) %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<SubHeaderTemplate>
							<cc:DropDownListEx id="ddlActiveFilter" runat="server" CssClass="DropDownList" MetaData="ActiveYn" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" NoValueItem="True" NoValueItemText="-- Any --" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DisplayYnFlag((string)DataBinder.Eval(Container.DataItem, "ActiveYn")) %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="User #">
						<SubHeaderTemplate>
							<cc:TextBoxEx id="txtUserIdFilter" runat="server" CssClass="TextBox" MetaData="UserId" Columns="6" />
						</SubHeaderTemplate>
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "UserId", "US{0:000000}") %></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn>
						<SubHeaderTemplate>
							<asp:LinkButton id="btnFilter" runat="server" CommandName="Filter" CausesValidation="False">Filter</asp:LinkButton>
						</SubHeaderTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
		</asp:Panel>
		<asp:Panel id="pnlProjectMembership" runat="server">
			<h2>Project Membership</h2>
			<cc:DataGridEx id="grdProjectMembership" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# membershipDataSet %>' DataMember="ProjectUser">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<EditItemStyle CssClass="Selected" />
				<Columns>
					<asp:BoundColumn DataField="FullName" HeaderText="Name" ReadOnly="True" />
					<asp:BoundColumn DataField="UserName" HeaderText="User Name" ReadOnly="True" />
					<cc:TemplateColumn HeaderText="Role">
						<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "ProjectRoleName") %></ItemTemplate>
						<EditItemTemplate>
							<cc:DropDownListEx id="ddlProjectRole" runat="server" CssClass="DropDownList" DataSource='<%# projectRoleDataSet %>' DataMember="ProjectRole" DataTextField="Name" DataValueField="ProjectRoleId" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "ProjectRoleId") %>' />
						</EditItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn>
						<ItemTemplate>
							<asp:LinkButton id="btnEdit" runat="server" CommandName="Edit" CausesValidation="False">Edit</asp:LinkButton>
							<asp:LinkButton id="btnRemove" runat="server" CommandName="Remove" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "UserId") %>' CausesValidation="False">Remove</asp:LinkButton>
						</ItemTemplate>
						<EditItemTemplate>
							<asp:LinkButton id="btnUpdate" runat="server" CommandName="Update" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "UserId") %>'>Update</asp:LinkButton>
							<asp:LinkButton id="btnCancel" runat="server" CommandName="Cancel" CausesValidation="False">Cancel</asp:LinkButton>
						</EditItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p>
				Add a member: <cc:DropDownListEx id="ddlNewMember" runat="server" CssClass="DropDownList" DataSource='<%# activeUserLookup %>' DataMember="User" DataTextField="Name" DataValueField="UserId" NoValueItem="True" NoValueItemText="-- Select User --" />
				Role: <cc:DropDownListEx id="ddlNewMemberRole" runat="server" CssClass="DropDownList" DataSource='<%# projectRoleDataSet %>' DataMember="ProjectRole" DataTextField="Name" DataValueField="ProjectRoleId" NoValueItem="True" NoValueItemText="-- Select Role --" />
				<cc:ImageButtonEx id="btnAddMember" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlActiveUsers" runat="server">
			<h2>Active Users</h2>
			<asp:DataGrid id="grdActiveUsers" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# activeUserDataSet %>' DataMember="User">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="FullName" HeaderText="Name" />
					<asp:BoundColumn DataField="UserName" HeaderText="User Name" />
				</Columns>
			</asp:DataGrid>
		</asp:Panel>
		<asp:Panel id="pnlLicenseDetails" runat="server">
			<h2>License Details</h2>
			<table>
				<tr><td>License Type:</td><td><asp:Label id="lblLicenseType" runat="server" /></td></tr>
				<tr><td>Product:</td><td><asp:Label id="lblLicenseProductName" runat="server" /></td></tr>
				<tr><td>Number of Users:</td><td><asp:Label id="lblLicenseNumber" runat="server" /></td></tr>
				<tr><td>Expires:</td><td><asp:Label id="lblLicenseExpiration" runat="server" /></td></tr>
			</table>
		</asp:Panel>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
