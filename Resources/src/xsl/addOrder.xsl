<?xml version="1.0" encoding="utf-8"?>
<!-- order/AddOrder.aspx: the published messages (web_feedback elements, as cn/feedback/feedback.aspx), pageCount a page. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memBox.xsl"/>
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="nav_home"/><xsl:param name="nav_cur"/><xsl:param name="page"/><xsl:param name="pageCount"/>
  <xsl:param name="titleBegin"/><xsl:param name="titleEnd"/><xsl:param name="input_title"/><xsl:param name="input_content"/>
  <xsl:param name="input_userName"/><xsl:param name="input_addTime"/><xsl:param name="page_prev"/><xsl:param name="page_next"/>
  <xsl:variable name="all" select="count(/web_feedback)"/>
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="concat($titleBegin, $nav_cur, $titleEnd)"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_cur"/></div>
        <xsl:call-template name="memBox"/>
        <xsl:for-each select="web_feedback[position() &gt; ($page - 1) * $pageCount and position() &lt;= $page * $pageCount]">
          <dl>
            <dt><xsl:value-of select="$input_title"/>: <xsl:value-of select="title"/></dt>
            <dd><xsl:value-of select="$input_userName"/>: <xsl:value-of select="userName"/>　<xsl:value-of select="$input_addTime"/>: <xsl:value-of select="addTime"/></dd>
            <dd><xsl:value-of select="$input_content"/>: <xsl:value-of select="content"/></dd>
          </dl>
        </xsl:for-each>
        <div>
          <xsl:if test="$page &gt; 1"><a href="AddOrder.aspx?page={$page - 1}"><xsl:value-of select="$page_prev"/></a>　</xsl:if>
          <xsl:if test="$page * $pageCount &lt; $all"><a href="AddOrder.aspx?page={$page + 1}"><xsl:value-of select="$page_next"/></a></xsl:if>
        </div>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
