<%@ Page Language="c#" AutoEventWireup="true" %>
<%@ Import Namespace="Branonor.ElsaLix.Web" %>
<%-- PageLayout.OnError transfers here; the failed page, still Context.Handler during the transfer,
     holds the exception in LastPageError. --%>
<script runat="server">
	void Page_Load(object sender, EventArgs e)
	{
		PageLayout failedPage = Context.Handler as PageLayout;
		Exception lastError = (failedPage == null) ? null : failedPage.LastPageError;
		if (lastError == null)
		{
			lblErrorMessage.Text = "No error information is available.";
		}
		else
		{
			lblErrorMessage.Text = Server.HtmlEncode(lastError.Message);
			lblErrorDetails.Text = Server.HtmlEncode(lastError.ToString());
		}
	}
</script>
<html>
<head>
	<title>ElsaLix | Error</title>
	<link rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<h1>ElsaLix</h1>
	<h2>An error has occurred</h2>
	<p class="Message"><asp:Label id="lblErrorMessage" runat="server" /></p>
	<pre><asp:Label id="lblErrorDetails" runat="server" /></pre>
	<p><a href="ProjectList.aspx">Back to My Page</a> | <a href="Login.aspx">Login page</a></p>
</body>
</html>
