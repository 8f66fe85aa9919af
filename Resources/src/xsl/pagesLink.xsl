<?xml version="1.0" encoding="utf-8"?>
<!-- pages/link.aspx and pages/resource.aspx: the HTML the link-exchange service gave (content), under title. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="title"/><xsl:param name="content"/><xsl:param name="nav_home"/><xsl:param name="nav_aboutUs"/>
  <xsl:param name="titleBegin"/><xsl:param name="titleEnd"/>
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="concat($titleBegin, $title, $titleEnd)"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_aboutUs"/> &gt; <a href="link.aspx"><xsl:value-of select="$title"/></a></div>
        <div class="content"><xsl:value-of select="$content" disable-output-escaping="yes"/></div>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
