<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.Help.Frameset" %>
<html>
<head>
	<title>ElsaLix | Help</title>
</head>
<frameset cols="250,*">
	<frame id="frmTableOfContents" runat="server" name="TableOfContents" />
	<frame id="frmReadingPane" runat="server" name="ReadingPane" />
</frameset>
</html>
