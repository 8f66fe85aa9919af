<?xml version="1.0" encoding="utf-8"?>
<!-- en/index/index.aspx (no data): the class menu from xml/proMenu.xml and the home-page products from xml/IndexPro.xml,
     both written by the admin product pages. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"/>
      <body>
        <xsl:call-template name="top"/>
        <ul><xsl:for-each select="document('../xml/proMenu.xml')/root/catalog">
          <li><a href="/products/ProductList.aspx?bigId={class_bh}"><xsl:value-of select="class_name"/></a></li>
        </xsl:for-each></ul>
        <xsl:call-template name="rows"><xsl:with-param name="r" select="document('../xml/IndexPro.xml')/root/Products"/></xsl:call-template>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
