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
		<asp:Panel id="pnlEditCustomProperties" runat="server">
			<h2>Custom Properties</h2>
			<p>Artifact type: <cc:DropDownListEx id="ddlArtifactType" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# artifactTypeDataSet %>' DataMember="ArtifactType" DataTextField="Name" DataValueField="ArtifactTypeId" /></p>
			<p>Give a property a name to use it on this artifact type; empty the name to stop using it (its values are removed).</p>
			<cc:DataGridEx id="grdCustomProperties" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# customPropertyDataSet %>' DataMember="ProjectCustomProperty">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="CustomPropertyName" HeaderText="Property" />
					<asp:BoundColumn DataField="CustomPropertyTypeName" HeaderText="Type" />
					<cc:TemplateColumn HeaderText="Name">
						<ItemTemplate><asp:TextBox id="txtAlias" runat="server" CssClass="TextBox" MaxLength="255" Text='<%# DataBinder.Eval(Container.DataItem, "Alias") %>' /></ItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p><cc:ImageButtonEx id="btnSaveCustomProperties" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
		</asp:Panel>
		<asp:Panel id="pnlEditPropertyLists" runat="server">
			<h2>Property Lists</h2>
			<p>
				Artifact type: <cc:DropDownListEx id="ddlListArtifactType" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# artifactTypeDataSet %>' DataMember="ArtifactType" DataTextField="Name" DataValueField="ArtifactTypeId" />
				List property: <cc:DropDownListEx id="ddlCustomProperty" runat="server" CssClass="DropDownList" AutoPostBack="True" DataSource='<%# customPropertyDataSet %>' DataMember="ProjectCustomProperty" DataTextField="Alias" DataValueField="CustomPropertyId" NoValueItem="True" NoValueItemText="-- Select Property --" />
			</p>
			<cc:DataGridEx id="grdPropertyValues" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# customPropertyDataSet %>' DataMember="CustomPropertyValue" DataKeyField="CustomPropertyValueId">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="CustomPropertyValueId" HeaderText="Value #" DataFormatString="PV{0:000000}" />
					<cc:TemplateColumn HeaderText="Value">
						<ItemTemplate><asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<ItemTemplate><asp:CheckBox id="chkActiveYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "ActiveYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p><cc:ImageButtonEx id="btnSavePropertyValues" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
			<p>
				New value: <cc:TextBoxEx id="txtNewPropertyValue" runat="server" CssClass="TextBox" MaxLength="255" />
				<cc:ImageButtonEx id="btnAddPropertyValue" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlEditIncidentTypes" runat="server">
			<h2>Incident Types</h2>
			<cc:DataGridEx id="grdIncidentTypes" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="IncidentType" DataKeyField="IncidentTypeId">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="IncidentTypeId" HeaderText="#" DataFormatString="IT{0:000000}" />
					<cc:TemplateColumn HeaderText="Name">
						<ItemTemplate><asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="20" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Workflow">
						<ItemTemplate><cc:DropDownListEx id="ddlWorkflowId" runat="server" CssClass="DropDownList" DataSource='<%# workflowDataSet %>' DataMember="Workflow" DataTextField="Name" DataValueField="WorkflowId" SelectedValue='<%# DataBinder.Eval(Container.DataItem, "WorkflowId") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Issue">
						<ItemTemplate><asp:CheckBox id="chkIssueYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "IssueYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Risk">
						<ItemTemplate><asp:CheckBox id="chkRiskYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "RiskYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Default">
						<ItemTemplate><asp:CheckBox id="chkDefaultYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "DefaultYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<ItemTemplate><asp:CheckBox id="chkActiveYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "ActiveYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p><cc:ImageButtonEx id="btnSaveIncidentTypes" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
			<p>
				New type: <cc:TextBoxEx id="txtNewIncidentType" runat="server" CssClass="TextBox" MaxLength="20" />
				Workflow: <cc:DropDownListEx id="ddlNewIncidentTypeWorkflow" runat="server" CssClass="DropDownList" DataSource='<%# workflowDataSet %>' DataMember="Workflow" DataTextField="Name" DataValueField="WorkflowId" />
				<asp:CheckBox id="chkNewIncidentTypeIssue" runat="server" Text="Issue" />
				<asp:CheckBox id="chkNewIncidentTypeRisk" runat="server" Text="Risk" />
				<cc:ImageButtonEx id="btnAddIncidentType" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlEditIncidentStatuses" runat="server">
			<h2>Incident Statuses</h2>
			<cc:DataGridEx id="grdIncidentStatuses" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="IncidentStatus" DataKeyField="IncidentStatusId">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="IncidentStatusId" HeaderText="#" DataFormatString="IS{0:000000}" />
					<cc:TemplateColumn HeaderText="Name">
						<ItemTemplate><asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="20" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Open">
						<ItemTemplate><asp:CheckBox id="chkOpenStatusYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "OpenStatusYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Default">
						<ItemTemplate><asp:CheckBox id="chkDefaultYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "DefaultYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<ItemTemplate><asp:CheckBox id="chkActiveYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "ActiveYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p><cc:ImageButtonEx id="btnSaveIncidentStatuses" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
			<p>
				New status: <cc:TextBoxEx id="txtNewIncidentStatus" runat="server" CssClass="TextBox" MaxLength="20" />
				<asp:CheckBox id="chkNewIncidentStatusOpen" runat="server" Text="Open" Checked="True" />
				<cc:ImageButtonEx id="btnAddIncidentStatus" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlEditIncidentPriorities" runat="server">
			<h2>Incident Priorities</h2>
			<cc:DataGridEx id="grdIncidentPriorities" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="IncidentPriority" DataKeyField="PriorityId">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="PriorityId" HeaderText="#" DataFormatString="IP{0:000000}" />
					<cc:TemplateColumn HeaderText="Name">
						<ItemTemplate><asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="20" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Color (hex)">
						<ItemTemplate><asp:TextBox id="txtColor" runat="server" CssClass="TextBox" MaxLength="6" Text='<%# DataBinder.Eval(Container.DataItem, "Color") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<ItemTemplate><asp:CheckBox id="chkActiveYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "ActiveYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p><cc:ImageButtonEx id="btnSaveIncidentPriorities" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
			<p>
				New priority: <cc:TextBoxEx id="txtNewIncidentPriority" runat="server" CssClass="TextBox" MaxLength="20" />
				Color: <cc:TextBoxEx id="txtNewIncidentPriorityColor" runat="server" CssClass="TextBox" MaxLength="6" Columns="6" />
				<cc:ImageButtonEx id="btnAddIncidentPriority" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlEditIncidentSeverities" runat="server">
			<h2>Incident Severities</h2>
			<cc:DataGridEx id="grdIncidentSeverities" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# incidentDataSet %>' DataMember="IncidentSeverity" DataKeyField="SeverityId">
				<HeaderStyle CssClass="Header" />
				<AlternatingItemStyle CssClass="AlternatingItem" />
				<Columns>
					<asp:BoundColumn DataField="SeverityId" HeaderText="#" DataFormatString="IV{0:000000}" />
					<cc:TemplateColumn HeaderText="Name">
						<ItemTemplate><asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="20" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Color (hex)">
						<ItemTemplate><asp:TextBox id="txtColor" runat="server" CssClass="TextBox" MaxLength="6" Text='<%# DataBinder.Eval(Container.DataItem, "Color") %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<ItemTemplate><asp:CheckBox id="chkActiveYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "ActiveYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
				</Columns>
			</cc:DataGridEx>
			<p><cc:ImageButtonEx id="btnSaveIncidentSeverities" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
			<p>
				New severity: <cc:TextBoxEx id="txtNewIncidentSeverity" runat="server" CssClass="TextBox" MaxLength="20" />
				Color: <cc:TextBoxEx id="txtNewIncidentSeverityColor" runat="server" CssClass="TextBox" MaxLength="6" Columns="6" />
				<cc:ImageButtonEx id="btnAddIncidentSeverity" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
			</p>
		</asp:Panel>
		<asp:Panel id="pnlEditIncidentWorkflows" runat="server">
			<asp:Panel id="pnlWorkflowList" runat="server">
				<h2>Workflows</h2>
				<cc:DataGridEx id="grdWorkflows" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# workflowDataSet %>' DataMember="Workflow" DataKeyField="WorkflowId">
					<HeaderStyle CssClass="Header" />
					<AlternatingItemStyle CssClass="AlternatingItem" />
					<Columns>
						<asp:HyperLinkColumn DataTextField="WorkflowId" DataTextFormatString="WK{0:000000}" HeaderText="#" DataNavigateUrlField="WorkflowId" DataNavigateUrlFormatString="~/Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&workflowId={0}" />
						<cc:TemplateColumn HeaderText="Name">
							<ItemTemplate><asp:TextBox id="txtName" runat="server" CssClass="TextBox" MaxLength="255" Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' /></ItemTemplate>
						</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Default">
						<ItemTemplate><asp:CheckBox id="chkDefaultYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "DefaultYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Notify">
						<ItemTemplate><asp:CheckBox id="chkNotifyYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "NotifyYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
					<cc:TemplateColumn HeaderText="Active">
						<ItemTemplate><asp:CheckBox id="chkActiveYn" runat="server" Checked='<%# (string)DataBinder.Eval(Container.DataItem, "ActiveYn") == "Y" %>' /></ItemTemplate>
					</cc:TemplateColumn>
						<cc:TemplateColumn>
							<ItemTemplate>
								<asp:LinkButton id="btnCopy" runat="server" CommandName="Copy" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "WorkflowId") %>' CausesValidation="False">Copy</asp:LinkButton>
								<asp:LinkButton id="btnRemove" runat="server" CommandName="Remove" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "WorkflowId") %>' CausesValidation="False">Delete</asp:LinkButton>
							</ItemTemplate>
						</cc:TemplateColumn>
					</Columns>
				</cc:DataGridEx>
				<p><cc:ImageButtonEx id="btnSaveWorkflows" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
				<p>
					New workflow: <cc:TextBoxEx id="txtNewWorkflow" runat="server" CssClass="TextBox" MaxLength="255" />
					<cc:ImageButtonEx id="btnAddWorkflow" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
				</p>
			</asp:Panel>
			<asp:Panel id="pnlWorkflowTransitions" runat="server">
				<h2>Workflow: <%# workflowDataSet.Workflow[0].Name %></h2>
				<p><a href="Administration.aspx?administrationPanel=pnlEditIncidentWorkflows">Back to the workflows</a></p>
				<cc:DataGridEx id="grdWorkflowTransitions" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# workflowDataSet %>' DataMember="WorkflowTransition">
					<HeaderStyle CssClass="Header" />
					<AlternatingItemStyle CssClass="AlternatingItem" />
					<Columns>
						<asp:BoundColumn DataField="InputIncidentStatusName" HeaderText="From Status" />
						<cc:TemplateColumn HeaderText="Transition">
							<ItemTemplate>
								<asp:HyperLink id="lnkTransition" runat="server" NavigateUrl='<%# "~/Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&workflowId=" + workflowId + "&workflowTransitionId=" + DataBinder.Eval(Container.DataItem, "WorkflowTransitionId") %>' Text='<%# DataBinder.Eval(Container.DataItem, "Name") %>' />
							</ItemTemplate>
						</cc:TemplateColumn>
						<asp:BoundColumn DataField="OutputIncidentStatusName" HeaderText="To Status" />
						<cc:TemplateColumn>
							<ItemTemplate>
								<asp:LinkButton id="btnRemove" runat="server" CommandName="Remove" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "WorkflowTransitionId") %>' CausesValidation="False">Delete</asp:LinkButton>
							</ItemTemplate>
						</cc:TemplateColumn>
					</Columns>
				</cc:DataGridEx>
				<p>
					New transition from <cc:DropDownListEx id="ddlInputStatus" runat="server" CssClass="DropDownList" DataSource='<%# incidentDataSet %>' DataMember="IncidentStatus" DataTextField="Name" DataValueField="IncidentStatusId" />
					to <cc:DropDownListEx id="ddlOutputStatus" runat="server" CssClass="DropDownList" DataSource='<%# incidentDataSet %>' DataMember="IncidentStatus" DataTextField="Name" DataValueField="IncidentStatusId" />
					named <cc:TextBoxEx id="txtNewTransition" runat="server" CssClass="TextBox" MaxLength="255" />
					<cc:ImageButtonEx id="btnAddTransition" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
				</p>
				<p>Fields and custom properties for each status:
					<asp:Repeater id="rptIncidentStatuses" runat="server" DataSource='<%# incidentDataSet %>' DataMember="IncidentStatus">
						<ItemTemplate><a href='<%# "Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&amp;workflowId=" + workflowId + "&amp;incidentStatusId=" + DataBinder.Eval(Container.DataItem, "IncidentStatusId") %>'><%# DataBinder.Eval(Container.DataItem, "Name") %></a></ItemTemplate>
						<SeparatorTemplate> | </SeparatorTemplate>
					</asp:Repeater>
				</p>
			</asp:Panel>
			<asp:Panel id="pnlWorkflowTransition" runat="server">
				<h2>Workflow Transition: <%# workflowDataSet.WorkflowTransition[0].InputIncidentStatusName %> &gt; <%# workflowDataSet.WorkflowTransition[0].OutputIncidentStatusName %></h2>
				<p><a href='<%# "Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&amp;workflowId=" + workflowId %>'>Back to the workflow</a></p>
				<p>
					Name: <cc:TextBoxEx id="txtTransitionName" runat="server" CssClass="TextBox" MaxLength="255" /><br />
					<asp:CheckBox id="chkExecuteByDetectorYn" runat="server" Text="The detector can execute it" />
					<asp:CheckBox id="chkExecuteByOwnerYn" runat="server" Text="The owner can execute it" /><br />
					<asp:CheckBox id="chkNotifyDetectorYn" runat="server" Text="Notify the detector" />
					<asp:CheckBox id="chkNotifyOwnerYn" runat="server" Text="Notify the owner" /><br />
					<cc:ImageButtonEx id="btnSaveTransition" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" />
				</p>
				<h3>Roles that can execute it</h3>
				<cc:DataGridEx id="grdExecuteRoles" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# executeRoleDataSet %>' DataMember="WorkflowTransitionRole">
					<HeaderStyle CssClass="Header" />
					<Columns>
						<asp:BoundColumn DataField="ProjectRoleName" HeaderText="Role" />
						<cc:TemplateColumn>
							<ItemTemplate>
								<asp:LinkButton id="btnRemove" runat="server" CommandName="Remove" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "ProjectRoleId") %>' CausesValidation="False">Remove</asp:LinkButton>
							</ItemTemplate>
						</cc:TemplateColumn>
					</Columns>
				</cc:DataGridEx>
				<p>
					<cc:DropDownListEx id="ddlExecuteRole" runat="server" CssClass="DropDownList" DataSource='<%# projectRoleDataSet %>' DataMember="ProjectRole" DataTextField="Name" DataValueField="ProjectRoleId" NoValueItem="True" NoValueItemText="-- Select Role --" />
					<cc:ImageButtonEx id="btnAddExecuteRole" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
				</p>
				<h3>Roles notified</h3>
				<cc:DataGridEx id="grdNotifyRoles" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# notifyRoleDataSet %>' DataMember="WorkflowTransitionRole">
					<HeaderStyle CssClass="Header" />
					<Columns>
						<asp:BoundColumn DataField="ProjectRoleName" HeaderText="Role" />
						<cc:TemplateColumn>
							<ItemTemplate>
								<asp:LinkButton id="btnRemove" runat="server" CommandName="Remove" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "ProjectRoleId") %>' CausesValidation="False">Remove</asp:LinkButton>
							</ItemTemplate>
						</cc:TemplateColumn>
					</Columns>
				</cc:DataGridEx>
				<p>
					<cc:DropDownListEx id="ddlNotifyRole" runat="server" CssClass="DropDownList" DataSource='<%# projectRoleDataSet %>' DataMember="ProjectRole" DataTextField="Name" DataValueField="ProjectRoleId" NoValueItem="True" NoValueItemText="-- Select Role --" />
					<cc:ImageButtonEx id="btnAddNotifyRole" runat="server" ImageUrl="Images/ButtonAdd.gif" AlternateText="Add" />
				</p>
			</asp:Panel>
			<asp:Panel id="pnlWorkflowFieldStates" runat="server">
				<h2>Workflow: <%# workflowDataSet.Workflow[0].Name %>, status <%# incidentStatusName %></h2>
				<p><a href='<%# "Administration.aspx?administrationPanel=pnlEditIncidentWorkflows&amp;workflowId=" + workflowId %>'>Back to the workflow</a></p>
				<cc:DataGridEx id="grdWorkflowFields" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# artifactFieldDataSet %>' DataMember="ArtifactFields" DataKeyField="ArtifactFieldId">
					<HeaderStyle CssClass="Header" />
					<AlternatingItemStyle CssClass="AlternatingItem" />
					<Columns>
						<asp:BoundColumn DataField="Caption" HeaderText="Field" />
						<cc:TemplateColumn HeaderText="Active">
							<ItemTemplate><asp:CheckBox id="chkActive" runat="server" Checked='<%# workflow.IsFieldActive((int)DataBinder.Eval(Container.DataItem, "ArtifactFieldId")) %>' /></ItemTemplate>
						</cc:TemplateColumn>
						<cc:TemplateColumn HeaderText="Required">
							<ItemTemplate><asp:CheckBox id="chkRequired" runat="server" Checked='<%# workflow.IsFieldRequired((int)DataBinder.Eval(Container.DataItem, "ArtifactFieldId")) %>' /></ItemTemplate>
						</cc:TemplateColumn>
					</Columns>
				</cc:DataGridEx>
				<cc:DataGridEx id="grdWorkflowCustomProperties" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# customPropertyDataSet %>' DataMember="ProjectCustomProperty" DataKeyField="CustomPropertyId">
					<HeaderStyle CssClass="Header" />
					<AlternatingItemStyle CssClass="AlternatingItem" />
					<Columns>
						<asp:BoundColumn DataField="Alias" HeaderText="Custom Property" />
						<cc:TemplateColumn HeaderText="Active">
							<ItemTemplate><asp:CheckBox id="chkActive" runat="server" Checked='<%# workflow.IsCustomPropertyActive((int)DataBinder.Eval(Container.DataItem, "CustomPropertyId")) %>' /></ItemTemplate>
						</cc:TemplateColumn>
						<cc:TemplateColumn HeaderText="Required">
							<ItemTemplate><asp:CheckBox id="chkRequired" runat="server" Checked='<%# workflow.IsCustomPropertyRequired((int)DataBinder.Eval(Container.DataItem, "CustomPropertyId")) %>' /></ItemTemplate>
						</cc:TemplateColumn>
					</Columns>
				</cc:DataGridEx>
				<p><cc:ImageButtonEx id="btnSaveFieldStates" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Save" /></p>
			</asp:Panel>
		</asp:Panel>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
