<?xml version="1.0" encoding="utf-8"?>
<!-- products/ProductSearch.aspx (cn/pubControl/xslProductSch.ascx): the products found for key (spProductXmlSch);
     hadList 0 = no key was given. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:param name="hadList"/><xsl:param name="key"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"><xsl:with-param name="t" select="$key"/></xsl:call-template>
      <body>
        <xsl:call-template name="top"/>
        <xsl:choose>
          <xsl:when test="$hadList = '0'"><p>请输入搜索关键字</p></xsl:when>
          <xsl:when test="not(db_product)"><p>没有找到 <xsl:value-of select="$key"/> 的产品</p></xsl:when>
          <xsl:otherwise>
            <xsl:call-template name="rows">
              <xsl:with-param name="r" select="db_product"/>
              <xsl:with-param name="q" select="concat('ProductSearch.aspx?key=', $key, '&amp;page=')"/>
            </xsl:call-template>
          </xsl:otherwise>
        </xsl:choose>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
