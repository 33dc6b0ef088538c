<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.PageLayout" %>
<%-- PageLayout sends a user here who is already logged in from another session, with originalUrl:
     going on ends the other session; otherwise the user is logged out. --%>
<script runat="server">
	void btnContinue_Click(object sender, EventArgs e)
	{
		KillOtherUserSessions();
		//This session is added to the session mapping again on the next request
		Session.Abandon();
		string originalUrl = Request.QueryString[PARAMETER_ORIGINAL_URL];
		if (originalUrl == null || !originalUrl.StartsWith("/") || originalUrl.StartsWith("//"))
		{
			originalUrl = "Default.aspx";
		}
		Response.Redirect(originalUrl, true);
	}

	void btnLogOut_Click(object sender, EventArgs e)
	{
		FormsAuthentication.SignOut();
		Session.Abandon();
		Response.Redirect("Login.aspx", true);
	}
</script>
<html>
<head>
	<title>ElsaLix | Already Logged In</title>
	<link rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<form id="frmForceSession" method="post" runat="server">
		<h1>ElsaLix</h1>
		<h2>Already logged in</h2>
		<p>You are already logged in to ElsaLix in another session. Do you want to end that session and continue here?</p>
		<p>
			<asp:LinkButton id="btnContinue" runat="server" OnClick="btnContinue_Click">Yes, end the other session and continue</asp:LinkButton> |
			<asp:LinkButton id="btnLogOut" runat="server" OnClick="btnLogOut_Click">No, log out</asp:LinkButton>
		</p>
	</form>
</body>
</html>
