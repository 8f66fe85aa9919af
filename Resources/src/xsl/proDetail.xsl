<?xml version="1.0" encoding="utf-8"?>
<!-- products/ProductDetail.aspx (cn/pubControl/xslProductDtail.ascx): one product (spProductXmlDetail) with the
     previous and next product of its class, its approved comments (xml/commentPro.xml) and a comment form posted back. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:include href="comment.xsl"/>
  <xsl:param name="back"/><xsl:param name="cartView"/><xsl:param name="ProAll"/>
  <xsl:param name="prevId"/><xsl:param name="prevName"/><xsl:param name="prevNo"/><xsl:param name="nextId"/><xsl:param name="nextName"/><xsl:param name="nextNo"/>
  <xsl:param name="price"/><xsl:param name="wprice"/><xsl:param name="typ"/><xsl:param name="content"/><xsl:param name="video"/>
  <xsl:param name="countNum"/><xsl:param name="word"/><xsl:param name="wordDown"/>
  <xsl:template match="/">
    <xsl:variable name="p" select="db_product"/>
    <html>
      <xsl:call-template name="head"><xsl:with-param name="t" select="concat($p/aTitle, substring($p/aPName, 1 div ($p/aTitle = '')))"/></xsl:call-template>
      <body>
        <xsl:call-template name="top"/>
        <xsl:choose>
          <xsl:when test="$p">
            <div><a href="/products/products.aspx"><xsl:value-of select="$ProAll"/></a> &gt; <a href="ProductList.aspx?bigId={$p/aPBig}"><xsl:value-of select="$p/class_name"/></a></div>
            <h1><xsl:value-of select="$p/aPName"/></h1>
            <xsl:if test="$p/aPImage != ''"><img src="/uploadfiles/ProBigPic/{$p/aPImage}"/></xsl:if>
            <p><xsl:value-of select="$no"/>: <xsl:value-of select="$p/aPNo"/></p>
            <p><xsl:value-of select="$typ"/>: <xsl:value-of select="$p/class_name"/></p>
            <p><xsl:value-of select="$price"/>: <xsl:call-template name="price"><xsl:with-param name="p" select="$p/aPrice"/></xsl:call-template></p>
            <p><xsl:value-of select="$wprice"/>: <xsl:call-template name="price"><xsl:with-param name="p" select="$p/aWPrice"/></xsl:call-template></p>
            <p><xsl:value-of select="$countNum"/>: <xsl:value-of select="$p/aPClickCount"/></p>
            <p><a href="/en/products/cartT.aspx?pid={$p/ID}"><xsl:value-of select="$cartBtn"/></a>　<a href="/en/products/cartT.aspx"><xsl:value-of select="$cartView"/></a></p>
            <h2><xsl:value-of select="$content"/></h2>
            <div><xsl:value-of select="$p/aPContent" disable-output-escaping="yes"/></div>
            <xsl:if test="$p/aProVideo != ''"><p><a href="/uploadfiles/ProVideo/{$p/aProVideo}"><xsl:value-of select="$video"/></a></p></xsl:if>
            <xsl:if test="$p/aProTxt != ''"><p><xsl:value-of select="$word"/>: <a href="/uploadfiles/ProTxt/{$p/aProTxt}"><xsl:value-of select="$wordDown"/></a></p></xsl:if>
            <p><xsl:if test="$prevId != 0">上一个: <a href="ProductDetail.aspx?id={$prevId}"><xsl:value-of select="concat($prevName, ' ', $prevNo)"/></a>　</xsl:if>
              <xsl:if test="$nextId != 0">下一个: <a href="ProductDetail.aspx?id={$nextId}"><xsl:value-of select="concat($nextName, ' ', $nextNo)"/></a>　</xsl:if>
              <a href="ProductList.aspx?bigId={$p/aPBig}"><xsl:value-of select="$back"/></a></p>
            <xsl:call-template name="comments"><xsl:with-param name="c" select="document('../xml/commentPro.xml')/root/web_comment[objId = $p/ID]"/></xsl:call-template>
          </xsl:when>
          <xsl:otherwise><p>没有此产品</p></xsl:otherwise>
        </xsl:choose>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
