<?xml version="1.0" encoding="utf-8"?>
<!-- cn/news/news.aspx (cn/pubControl/xslNewsSet.ascx): the published news of catalog bigId (sub-catalog midId),
     pageCount a page (spNewsXmlList), or one item when id is set (spNewsXmlDetail); the catalog menu (xml/newsMenu.xml)
     and the recommended news (xml/newsRecommend.xml). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="comment.xsl"/>
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="bigId"/><xsl:param name="midId"/><xsl:param name="id"/><xsl:param name="page"/><xsl:param name="pageCount"/>
  <xsl:param name="nav_home"/><xsl:param name="titleBegin"/><xsl:param name="titleEnd"/><xsl:param name="titleD"/><xsl:param name="designBy"/>
  <xsl:param name="page_First"/><xsl:param name="page_Last"/><xsl:param name="page_prev"/><xsl:param name="page_next"/>
  <xsl:param name="pageAll"/><xsl:param name="recordAll"/>
  <xsl:param name="recommendNews"/><xsl:param name="author"/><xsl:param name="source"/><xsl:param name="countNum"/>
  <xsl:variable name="all" select="count(web_news)"/>
  <xsl:variable name="last" select="ceiling($all div $pageCount)"/>
  <xsl:variable name="q" select="concat('news.aspx?bigId=', $bigId, '&amp;midId=', $midId, '&amp;page=')"/>
  <xsl:template match="/">
    <xsl:variable name="n" select="web_news[$id &gt; 0]"/>
    <html>
      <head>
        <title><xsl:value-of select="$titleBegin"/><xsl:choose><xsl:when test="$n/seoTitle != ''"><xsl:value-of select="$n/seoTitle"/></xsl:when><xsl:when test="$n"><xsl:value-of select="$n/title"/></xsl:when><xsl:otherwise><xsl:value-of select="$titleD"/></xsl:otherwise></xsl:choose><xsl:value-of select="$titleEnd"/></title>
      </head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <a href="news.aspx">新闻</a></div>
        <ul><xsl:for-each select="document('../xml/newsMenu.xml')/root/catalog">
          <li><a href="news.aspx?bigId={@catalogId}"><xsl:value-of select="@catalogName"/></a><xsl:for-each select="catalog">
            　<a href="news.aspx?bigId={../@catalogId}&amp;midId={@catalogId}"><xsl:value-of select="@catalogName"/></a></xsl:for-each></li>
        </xsl:for-each></ul>
        <xsl:choose>
          <xsl:when test="$n">
            <h1><xsl:value-of select="$n/title"/></h1>
            <p><xsl:value-of select="$author"/>: <xsl:value-of select="$n/author"/>　<xsl:value-of select="$source"/>: <xsl:value-of select="$n/source"/>
              　<xsl:value-of select="$n/addTime"/>　<xsl:value-of select="$countNum"/>: <xsl:value-of select="$n/countNum"/></p>
            <div><xsl:value-of select="$n/content" disable-output-escaping="yes"/></div>
            <p><a href="news.aspx?bigId={$n/pId}">返回列表</a></p>
            <xsl:call-template name="comments"><xsl:with-param name="c" select="document('../xml/commentNews.xml')/root/web_comment[objId = $id]"/></xsl:call-template>
          </xsl:when>
          <xsl:when test="$id &gt; 0 or $all = 0"><p>没有新闻</p></xsl:when>
          <xsl:otherwise>
            <ul>
              <xsl:for-each select="web_news[position() &gt; ($page - 1) * $pageCount and position() &lt;= $page * $pageCount]">
                <li><a href="news.aspx?id={id}"><xsl:if test="isLink = 1"><xsl:attribute name="href"><xsl:value-of select="linkUrl"/></xsl:attribute></xsl:if>
                  <xsl:value-of select="title"/></a>　<xsl:value-of select="addTime"/></li>
              </xsl:for-each>
            </ul>
            <p><xsl:value-of select="$recordAll"/>: <xsl:value-of select="$all"/>　<xsl:value-of select="$pageAll"/>: <xsl:value-of select="$last"/>　
              <a href="{$q}1"><xsl:value-of select="$page_First"/></a>　
              <xsl:if test="$page &gt; 1"><a href="{$q}{$page - 1}"><xsl:value-of select="$page_prev"/></a>　</xsl:if>
              <xsl:if test="$page &lt; $last"><a href="{$q}{$page + 1}"><xsl:value-of select="$page_next"/></a>　</xsl:if>
              <a href="{$q}{$last}"><xsl:value-of select="$page_Last"/></a></p>
          </xsl:otherwise>
        </xsl:choose>
        <h3><xsl:value-of select="$recommendNews"/></h3>
        <ul><xsl:for-each select="document('../xml/newsRecommend.xml')/root/web_news">
          <li><a href="news.aspx?id={@id}"><xsl:value-of select="@title"/></a>　<xsl:value-of select="@addTime"/></li>
        </xsl:for-each></ul>
        <div><xsl:value-of select="$designBy" disable-output-escaping="yes"/></div>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
