<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.AdministrationUserDetails" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%@ Register TagPrefix="uc" TagName="GlobalNavigation" Src="UserControls/GlobalNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="AdministrationNavigation" Src="UserControls/AdministrationNavigation.ascx" %>
<%@ Register TagPrefix="uc" TagName="GlobalFooter" Src="UserControls/GlobalFooter.ascx" %>
<html>
<head>
	<title>ElsaLix | Administration | User Details</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmAdministrationUserDetails" method="post" runat="server">
		<uc:GlobalNavigation id="tstGlobalNavigation" runat="server" HighlightedLink="Administration" />
		<uc:AdministrationNavigation id="tstAdministrationNavigation" runat="server" />
		<h2>User Details</h2>
		<asp:Label id="lblMessage" runat="server" CssClass="Message" />
		<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
		<table>
			<tr><td>First Name:</td><td>
				<asp:TextBox id="txtFirstName" runat="server" CssClass="TextBox" MaxLength="50" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtFirstName" ErrorMessage="You need to enter a first name" Text="*" />
			</td></tr>
			<tr><td>Middle Initial:</td><td><asp:TextBox id="txtMiddleInitial" runat="server" CssClass="TextBox" MaxLength="1" Columns="2" /></td></tr>
			<tr><td>Last Name:</td><td>
				<asp:TextBox id="txtLastName" runat="server" CssClass="TextBox" MaxLength="50" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="txtLastName" ErrorMessage="You need to enter a last name" Text="*" />
			</td></tr>
			<tr><td>User Name:</td><td>
				<asp:TextBox id="txtUserName" runat="server" CssClass="TextBox" MaxLength="50" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator4" runat="server" ControlToValidate="txtUserName" ErrorMessage="You need to enter a user name" Text="*" />
			</td></tr>
			<tr><td>Email Address:</td><td>
				<asp:TextBox id="txtEmailAddress" runat="server" CssClass="TextBox" MaxLength="255" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator2" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="You need to enter an email address" Text="*" />
				<asp:RegularExpressionValidator id="Regularexpressionvalidator1" runat="server" ControlToValidate="txtEmailAddress" ValidationExpression='<%# VALIDATION_REGEX_EMAIL_ADDRESS %>' ErrorMessage="You need to enter a valid email address" Text="*" />
			</td></tr>
			<tr><td>Administrator:</td><td><cc:DropDownListEx id="ddlAdminYn" runat="server" CssClass="DropDownList" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" /></td></tr>
			<tr><td>Active:</td><td><cc:DropDownListEx id="ddlActiveYn" runat="server" CssClass="DropDownList" DataSource='<%# flagList %>' DataTextField="Value" DataValueField="Key" /></td></tr>
			<tr><td></td><td><asp:CheckBox id="chkChangePassword" runat="server" AutoPostBack="True" Text="Change Password" /></td></tr>
			<tr><td><asp:Label id="lblNewPassword" runat="server">New Password:</asp:Label></td><td><asp:TextBox id="txtNewPassword" runat="server" CssClass="ReadOnlyTextBox" TextMode="Password" MaxLength="50" /></td></tr>
			<tr><td><asp:Label id="lblConfirmPassword" runat="server">Confirm Password:</asp:Label></td><td><asp:TextBox id="txtConfirmPassword" runat="server" CssClass="ReadOnlyTextBox" TextMode="Password" MaxLength="50" /></td></tr>
			<tr><td></td><td>
				<cc:ImageButtonEx id="btnInsert" runat="server" ImageUrl="Images/ButtonInsert.gif" AlternateText="Insert" />
				<cc:ImageButtonEx id="btnUpdate" runat="server" ImageUrl="Images/ButtonUpdate.gif" AlternateText="Update" />
				<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
			</td></tr>
		</table>
		<uc:GlobalFooter id="tstGlobalFooter" runat="server" />
	</form>
</body>
</html>
