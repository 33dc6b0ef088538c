<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.EmailPassword" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<html>
<head>
	<title>ElsaLix | Forgot Password</title>
	<link id="lnkStyleSheet" runat="server" rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmEmailPassword" method="post" runat="server">
		<h1>ElsaLix</h1>
		<h2>Forgot your password?</h2>
		<p>Enter your user name: a new password is sent to the e-mail address of your account.</p>
		<div id="lblMessage" runat="server" class="Message"></div>
		<table>
			<tr><td>User Name:</td><td><cc:TextBoxEx id="txtUsername" runat="server" CssClass="TextBox" MaxLength="50" /></td></tr>
			<tr><td></td><td>
				<cc:ImageButtonEx id="btnReset" runat="server" ImageUrl="Images/ButtonReset.gif" AlternateText="Reset Password" />
				<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
			</td></tr>
		</table>
		<p><asp:HyperLink id="lnkLoginPage" runat="server" NavigateUrl="Login.aspx">Back to the login page</asp:HyperLink></p>
		<p class="Footer">ElsaLix v<asp:Label id="lblVersionNumber" runat="server" /> &copy; <asp:Label id="lblCopyrightYear" runat="server" /></p>
	</form>
</body>
</html>
