<?xml version="1.0" encoding="utf-8"?>
<!-- products/products.aspx: every shown product (spProductIndexList), those of class bigId and its subclasses when bigId is set. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:param name="bigId" select="'0'"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"/>
      <body>
        <xsl:call-template name="top"/>
        <xsl:call-template name="rows">
          <xsl:with-param name="r" select="db_product[$bigId = '0' or starts-with(aPBig, $bigId)]"/>
          <xsl:with-param name="q" select="concat('products.aspx?bigId=', $bigId, '&amp;page=')"/>
        </xsl:call-template>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
