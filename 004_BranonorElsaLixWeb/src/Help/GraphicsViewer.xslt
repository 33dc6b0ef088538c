<?xml version="1.0" encoding="utf-8"?>
<!-- Picks one picture's base64 text out of the help manual for GraphicsViewer.aspx, which puts the
     requested name in place of [filename]. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:template match="/">
		<image><xsl:for-each select="/manual/image"><xsl:if test="@name='[filename]'"><xsl:value-of select="."/></xsl:if></xsl:for-each></image>
	</xsl:template>
</xsl:stylesheet>
