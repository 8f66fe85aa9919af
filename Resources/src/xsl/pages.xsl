<?xml version="1.0" encoding="utf-8"?>
<!-- cn/pages/pages.aspx (cn/pubControl/xslPagesSet.ascx): one content page, from spContentpagesXmlGet, and the pages menu (xml/pagesMenu.xml). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="pId"/>
  <xsl:param name="nav_home"/>
  <xsl:param name="nav_aboutUs"/>
  <xsl:param name="titleBegin"/>
  <xsl:param name="titleEnd"/>
  <xsl:param name="titleD"/>
  <xsl:param name="designBy"/>
  <xsl:template match="/">
    <xsl:variable name="p" select="web_content"/>
    <html>
      <head>
        <title><xsl:value-of select="$titleBegin"/><xsl:choose><xsl:when test="$p/seoTitle != ''"><xsl:value-of select="$p/seoTitle"/></xsl:when><xsl:when test="$p"><xsl:value-of select="$p/title"/></xsl:when><xsl:otherwise><xsl:value-of select="$titleD"/></xsl:otherwise></xsl:choose><xsl:value-of select="$titleEnd"/></title>
        <meta name="keywords" content="{$p/seoKeywords}"/>
      </head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_aboutUs"/><xsl:if test="$p"> &gt; <xsl:value-of select="$p/title"/></xsl:if></div>
        <ul><xsl:for-each select="document('../xml/pagesMenu.xml')/root/catalog">
          <li><xsl:value-of select="@catalogName"/><xsl:for-each select="content">　<a href="pages.aspx?id={id}"><xsl:value-of select="title"/></a></xsl:for-each></li>
        </xsl:for-each></ul>
        <xsl:choose>
          <xsl:when test="$p/isLink = 1"><p><a href="{$p/linkUrl}"><xsl:value-of select="$p/title"/></a></p></xsl:when>
          <xsl:when test="$p">
            <h1><xsl:value-of select="$p/title"/></h1>
            <div><xsl:value-of select="$p/content" disable-output-escaping="yes"/></div>
          </xsl:when>
          <xsl:otherwise><p>没有找到该页面</p></xsl:otherwise>
        </xsl:choose>
        <div><xsl:value-of select="$designBy" disable-output-escaping="yes"/></div>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
