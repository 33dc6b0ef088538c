<%@ Page Language="c#" AutoEventWireup="true" %>
<%-- PageLayout sends users here when the licence check fails; licenseError tells why. --%>
<script runat="server">
	void Page_Load(object sender, EventArgs e)
	{
		switch (Request.QueryString["licenseError"])
		{
			case "exceededConcurrent":
				lblReason.Text = "The number of users allowed by the license to be logged in at the same time has been reached. Please try again later.";
				break;
			case "demonstrationexpired":
				lblReason.Text = "The demonstration license has expired.";
				break;
			default:
				lblReason.Text = "This installation has no valid license.";
				break;
		}
	}
</script>
<html>
<head>
	<title>ElsaLix | Invalid License</title>
	<link rel="stylesheet" type="text/css" href="ElsaLixIe.css" />
</head>
<body>
	<h1>ElsaLix</h1>
	<h2>Invalid License</h2>
	<p class="Message"><asp:Label id="lblReason" runat="server" /></p>
	<p><a href="Login.aspx">Back to the login page</a></p>
</body>
</html>
