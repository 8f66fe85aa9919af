<?xml version="1.0" encoding="utf-8"?>
<!-- order/OrderQuery.aspx (no data): the product search box, posting keyWords to products/ProductSearch.aspx. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="nav_home"/><xsl:param name="titleBegin"/><xsl:param name="titleD"/><xsl:param name="titleEnd"/>
  <xsl:param name="schTitle"/><xsl:param name="schBtn"/><xsl:param name="highSchTxt"/>
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="concat($titleBegin, $titleD, $titleEnd)"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a></div>
        <form action="/products/ProductSearch.aspx" method="post"><xsl:value-of select="$schTitle"/>
          <input type="text" name="keyWords"/><input type="submit" value="{$schBtn}"/>
          <a href="/products/ProductHighSearch.aspx"><xsl:value-of select="$highSchTxt"/></a></form>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
