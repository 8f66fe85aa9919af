<?xml version="1.0" encoding="utf-8"?>
<!-- cn/link/linkList.aspx: the shown links of catalog 14 (web_adLink elements), as text, picture or flash. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memBox.xsl"/>
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="nav_home"/><xsl:param name="nav_cur"/><xsl:param name="titleBegin"/><xsl:param name="titleEnd"/>
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="concat($titleBegin, $nav_cur, $titleEnd)"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_cur"/></div>
        <xsl:call-template name="memBox"/>
        <ul class="links">
          <xsl:apply-templates select="web_adLink"/>
        </ul>
      </body>
    </html>
  </xsl:template>

  <!-- One link as text, picture or flash (also the home page's ad links). -->
  <xsl:template match="web_adLink">
    <li>
      <xsl:choose>
        <xsl:when test="type = 'pic'"><a href="{link}" target="_blank"><img src="/uploadfiles/images/{filePth}" width="{width}" height="{height}" alt=""/></a></xsl:when>
        <xsl:when test="type = 'flash'"><embed src="/uploadfiles/images/{filePth}" width="{width}" height="{height}" type="application/x-shockwave-flash"/></xsl:when>
        <xsl:otherwise><a href="{link}" target="_blank"><xsl:value-of select="text"/></a></xsl:otherwise>
      </xsl:choose>
    </li>
  </xsl:template>
</xsl:stylesheet>
