<?xml version="1.0" encoding="utf-8"?>
<!-- products/ProductHighSearch.aspx (cn/pubControl/xslProductHighSch.ascx): the advanced search form; it posts keyWords
     to ProductSearch.aspx, which searches every class, age and price. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:param name="className"/><xsl:param name="classInput"/><xsl:param name="ageName"/><xsl:param name="ageInput"/>
  <xsl:param name="priceName"/><xsl:param name="priceInput"/><xsl:param name="keyName"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"><xsl:with-param name="t" select="$highSchTxt"/></xsl:call-template>
      <body>
        <xsl:call-template name="top"/>
        <h1><xsl:value-of select="$highSchTxt"/></h1>
        <form action="ProductSearch.aspx" method="post">
          <p><xsl:value-of select="$className"/>: <select name="catalog"><option value="0"><xsl:value-of select="$classInput"/></option></select></p>
          <p><xsl:value-of select="$ageName"/>: <select name="age"><option value=""><xsl:value-of select="$ageInput"/></option></select></p>
          <p><xsl:value-of select="$priceName"/>: <select name="price"><option value=""><xsl:value-of select="$priceInput"/></option></select></p>
          <p><xsl:value-of select="$keyName"/>: <input type="text" name="keyWords"/></p>
          <p><input type="submit" value="{$schBtn}"/></p>
        </form>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
