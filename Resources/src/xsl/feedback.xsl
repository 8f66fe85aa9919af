<?xml version="1.0" encoding="utf-8"?>
<!-- cn/feedback/feedback.aspx: the published messages (web_feedback elements) with their replies, pageCount a page;
     the form posts a new message back to the page. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memBox.xsl"/>
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="nav_home"/><xsl:param name="nav_cur"/><xsl:param name="page"/><xsl:param name="pageCount"/>
  <xsl:param name="titleBegin"/><xsl:param name="titleEnd"/>
  <xsl:param name="input_title"/><xsl:param name="input_content"/><xsl:param name="input_userName"/><xsl:param name="input_addTime"/>
  <xsl:param name="input_tel"/><xsl:param name="input_email"/><xsl:param name="input_btn"/><xsl:param name="input_reset"/>
  <xsl:param name="page_First"/><xsl:param name="page_Last"/><xsl:param name="page_prev"/><xsl:param name="page_next"/>
  <xsl:param name="pageAll"/><xsl:param name="recordAll"/>
  <xsl:variable name="all" select="count(/web_feedback)"/>
  <xsl:variable name="last" select="ceiling($all div $pageCount)"/>
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="concat($titleBegin, $nav_cur, $titleEnd)"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_cur"/></div>
        <xsl:call-template name="memBox"/>
        <xsl:for-each select="web_feedback[position() &gt; ($page - 1) * $pageCount and position() &lt;= $page * $pageCount]">
          <dl class="feedback">
            <dt><xsl:value-of select="$input_title"/>: <xsl:value-of select="title"/></dt>
            <dd><xsl:value-of select="$input_userName"/>: <xsl:value-of select="userName"/>　<xsl:value-of select="$input_addTime"/>: <xsl:value-of select="addTime"/></dd>
            <dd><xsl:value-of select="$input_content"/>: <xsl:value-of select="content"/></dd>
            <xsl:if test="isReply = 1"><dd class="reply">回复: <xsl:value-of select="Reply"/>　<xsl:value-of select="repTime"/></dd></xsl:if>
          </dl>
        </xsl:for-each>
        <div>
          <xsl:value-of select="$recordAll"/>: <xsl:value-of select="$all"/>　<xsl:value-of select="$pageAll"/>: <xsl:value-of select="$last"/>　
          <a href="feedback.aspx?page=1"><xsl:value-of select="$page_First"/></a>　
          <xsl:if test="$page &gt; 1"><a href="feedback.aspx?page={$page - 1}"><xsl:value-of select="$page_prev"/></a>　</xsl:if>
          <xsl:if test="$page &lt; $last"><a href="feedback.aspx?page={$page + 1}"><xsl:value-of select="$page_next"/></a>　</xsl:if>
          <a href="feedback.aspx?page={$last}"><xsl:value-of select="$page_Last"/></a>
        </div>
        <form method="post" action="feedback.aspx">
          <p><xsl:value-of select="$input_title"/>: <input type="text" name="title"/></p>
          <p><xsl:value-of select="$input_userName"/>: <input type="text" name="userName"/></p>
          <p><xsl:value-of select="$input_tel"/>: <input type="text" name="tel"/></p>
          <p><xsl:value-of select="$input_email"/>: <input type="text" name="email"/></p>
          <p><xsl:value-of select="$input_content"/>: <textarea name="content"></textarea></p>
          <p><input type="submit" value="{$input_btn}"/> <input type="reset" value="{$input_reset}"/></p>
        </form>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
