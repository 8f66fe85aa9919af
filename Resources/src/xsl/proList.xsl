<?xml version="1.0" encoding="utf-8"?>
<!-- products/ProductList.aspx (cn/pubControl/xslProduct.ascx): the products of class bigId (spProductXmlList)
     or of feature typ (spProductXmlFeature). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:param name="bigId"/><xsl:param name="typ"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"/>
      <body>
        <xsl:call-template name="top"/>
        <xsl:call-template name="rows">
          <xsl:with-param name="r" select="db_product"/>
          <xsl:with-param name="q">ProductList.aspx?<xsl:choose><xsl:when test="$typ != ''">typ=<xsl:value-of select="$typ"/></xsl:when>
            <xsl:otherwise>bigId=<xsl:value-of select="$bigId"/></xsl:otherwise></xsl:choose>&amp;page=</xsl:with-param>
        </xsl:call-template>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
