<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.NeedAccount" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<html>
<head>
	<title>ElsaLix | Request an Account</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmNeedAccount" method="post" runat="server">
		<h1>ElsaLix</h1>
		<h2>Request an account</h2>
		<p>Fill in your details: an e-mail asking for an account is sent to the administrator.</p>
		<div id="lblMessage" runat="server" class="Message"></div>
		<asp:ValidationSummary id="ValidationSummary1" runat="server" CssClass="Message" />
		<table>
			<tr><td>First Name:</td><td>
				<asp:TextBox id="txtFirstName" runat="server" CssClass="TextBox" MaxLength="50" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="txtFirstName" ErrorMessage="You need to enter your first name" Text="*" />
			</td></tr>
			<tr><td>Middle Initial:</td><td><asp:TextBox id="txtMiddleInitial" runat="server" CssClass="TextBox" MaxLength="1" Columns="2" /></td></tr>
			<tr><td>Last Name:</td><td>
				<asp:TextBox id="txtLastName" runat="server" CssClass="TextBox" MaxLength="50" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="txtLastName" ErrorMessage="You need to enter your last name" Text="*" />
			</td></tr>
			<tr><td>Email Address:</td><td>
				<asp:TextBox id="txtEmailAddress" runat="server" CssClass="TextBox" MaxLength="255" />
				<asp:RequiredFieldValidator id="Requiredfieldvalidator2" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="You need to enter your email address" Text="*" />
				<asp:RegularExpressionValidator id="vldEmailFormat" runat="server" ControlToValidate="txtEmailAddress" ErrorMessage="You need to enter a valid email address" Text="*" />
			</td></tr>
			<tr><td></td><td>
				<cc:ImageButtonEx id="btnSubmit" runat="server" ImageUrl="Images/ButtonSubmit.gif" AlternateText="Submit" />
				<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
			</td></tr>
		</table>
		<p><asp:HyperLink id="lnkLoginPage" runat="server" NavigateUrl="Login.aspx">Back to the login page</asp:HyperLink></p>
	</form>
</body>
</html>
