<?xml version="1.0" encoding="utf-8"?>
<!-- filesview: the menu DataSet's XML (one element per column) as attributes a TreeView can bind -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
  <xsl:template match="Menu"><Menu Text="{Text}" Url="../Url/{MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
</xsl:stylesheet>
