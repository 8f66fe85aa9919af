<?xml version="1.0" encoding="utf-8"?>
<!-- Included by news.xsl and proDetail.xsl: the approved comments c (web_comment elements of xml/commentNews.xml or
     commentPro.xml, written by the comment data layer) with the xslParam.xslComment labels, and a comment form posted back. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:param name="input_content"/><xsl:param name="input_userName"/><xsl:param name="input_addTime"/><xsl:param name="input_ip"/>
  <xsl:param name="input_btn"/><xsl:param name="input_reset"/>

  <xsl:template name="comments">
    <xsl:param name="c"/>
    <xsl:for-each select="$c[state = 'True']">
      <dl><dt><xsl:value-of select="$input_userName"/>: <xsl:value-of select="userName"/>　<xsl:value-of select="$input_addTime"/>: <xsl:value-of select="addTime"/>　<xsl:value-of select="$input_ip"/>: <xsl:value-of select="ip"/></dt>
        <dd><xsl:value-of select="$input_content"/>: <xsl:value-of select="content"/></dd></dl>
    </xsl:for-each>
    <form method="post">
      <p><xsl:value-of select="$input_userName"/>: <input type="text" name="userName"/></p>
      <p><xsl:value-of select="$input_content"/>: <textarea name="content"></textarea></p>
      <p><input type="submit" value="{$input_btn}"/> <input type="reset" value="{$input_reset}"/></p>
    </form>
  </xsl:template>
</xsl:stylesheet>
