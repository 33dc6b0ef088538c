<?xml version="1.0" encoding="utf-8"?>
<!-- Contents list for TableOfContents.aspx: one link per section into the reading pane frame.
     [url_clause] is replaced by the code with helpUrl=<file>. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:template match="/manual">
		<html><head><title>Contents</title><link rel="stylesheet" type="text/css" href="../ElsaLixIe.css"/></head><body class="Help">
			<h3>Contents</h3>
			<ul>
				<xsl:for-each select="section">
					<li><a target="ReadingPane"><xsl:attribute name="href">ReadingPane.aspx?[url_clause]&amp;section=<xsl:value-of select="@name"/></xsl:attribute><xsl:value-of select="@title"/></a></li>
				</xsl:for-each>
			</ul>
		</body></html>
	</xsl:template>
</xsl:stylesheet>
