<?xml version="1.0" encoding="utf-8"?>
<!-- Help manual as one HTML page for ReadingPane.aspx, which keeps the line that starts with <html,
     the lines from the chosen section's <a name="..."> to the next one, and the line starting </body>:
     so each section starts a new line. [url_clause] is replaced by the code with helpUrl=<file>. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:template match="/manual">
		<html><head><title><xsl:value-of select="@title"/></title><link rel="stylesheet" type="text/css" href="../ElsaLixIe.css"/></head><body class="Help">
			<xsl:for-each select="section">
				<xsl:text>&#10;</xsl:text>
				<h2><a name="{@name}"><xsl:value-of select="@title"/></a></h2>
				<xsl:for-each select="para|picture">
					<xsl:if test="name()='para'"><p><xsl:value-of select="."/></p></xsl:if>
					<xsl:if test="name()='picture'"><p><img alt="{@title}"><xsl:attribute name="src">GraphicsViewer.aspx?[url_clause]&amp;name=<xsl:value-of select="@name"/></xsl:attribute></img></p></xsl:if>
				</xsl:for-each>
			</xsl:for-each>
			<xsl:text>&#10;</xsl:text>
		</body></html>
	</xsl:template>
</xsl:stylesheet>
