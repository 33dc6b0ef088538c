<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.Login" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<html>
<head>
	<title>ElsaLix | Login</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmLogin" method="post" runat="server">
		<h1>ElsaLix</h1>
		<h2>Please log in</h2>
		<div id="lblMessage" runat="server" class="Message"></div>
		<table>
			<tr><td>User Name:</td><td><cc:TextBoxEx id="txtUsername" runat="server" CssClass="TextBox" MaxLength="50" /></td></tr>
			<tr><td>Password:</td><td><cc:TextBoxEx id="txtPassword" runat="server" CssClass="TextBox" TextMode="Password" MaxLength="50" /></td></tr>
			<tr><td></td><td><asp:CheckBox id="chkRememberMe" runat="server" Text="Remember Me" /></td></tr>
			<tr><td></td><td><cc:ImageButtonEx id="btnLogin" runat="server" ImageUrl="Images/ButtonLogin.gif" AlternateText="Login" /></td></tr>
		</table>
		<p>
			<asp:HyperLink id="lnkForgotUserPassword" runat="server" NavigateUrl="EmailPassword.aspx">Forgot your password?</asp:HyperLink> |
			<asp:HyperLink id="lnkNeedAccount" runat="server" NavigateUrl="NeedAccount.aspx">Need an account?</asp:HyperLink>
		</p>
		<p class="Footer">ElsaLix v<asp:Label id="lblVersionNumber" runat="server" /> &copy; <asp:Label id="lblCopyrightYear" runat="server" /></p>
	</form>
</body>
</html>
