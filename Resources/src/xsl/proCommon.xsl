<?xml version="1.0" encoding="utf-8"?>
<!-- Included by the product XSL files (index, proAll, proList, proDetail, proSch, proHighSch, cartT): page head,
     top bar with the search box (posts keyWords to ProductSearch.aspx), a page of products with its pager, the foot.
     Prices are shown in the visitor's currency: rateMy and signMy (default currency, or the cookie's currencyId). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="titleBegin"/><xsl:param name="titleEnd"/><xsl:param name="titleD"/><xsl:param name="designBy"/>
  <xsl:param name="nav_home"/><xsl:param name="schTitle"/><xsl:param name="schInput"/><xsl:param name="schBtn"/><xsl:param name="highSchTxt"/>
  <xsl:param name="cartBtn"/><xsl:param name="no"/><xsl:param name="name"/><xsl:param name="priceM"/><xsl:param name="summary"/>
  <xsl:param name="psW"/><xsl:param name="psH"/><xsl:param name="page" select="1"/><xsl:param name="pageCount" select="12"/>
  <xsl:param name="page_First"/><xsl:param name="page_Last"/><xsl:param name="page_prev"/><xsl:param name="page_next"/>
  <xsl:param name="pageAll"/><xsl:param name="recordAll"/><xsl:param name="rateMy" select="1"/><xsl:param name="signMy"/>

  <xsl:template name="head">
    <xsl:param name="t"/>
    <head><title><xsl:value-of select="concat($titleBegin, $t, substring($titleD, 1 div ($t = '')), $titleEnd)"/></title></head>
  </xsl:template>

  <xsl:template name="top">
    <div><a href="/en/index/index.aspx"><xsl:value-of select="$nav_home"/></a>　<a href="/products/products.aspx">全部产品</a></div>
    <form action="/products/ProductSearch.aspx" method="post"><xsl:value-of select="$schTitle"/>
      <input type="text" name="keyWords" value="{$schInput}"/><input type="submit" value="{$schBtn}"/>
      <xsl:if test="$highSchTxt != ''">　<a href="/products/ProductHighSearch.aspx"><xsl:value-of select="$highSchTxt"/></a></xsl:if></form>
  </xsl:template>

  <xsl:template name="price">
    <xsl:param name="p"/>
    <xsl:if test="string(number($p)) != 'NaN'"><xsl:value-of select="concat($signMy, format-number($p * $rateMy, '0.00'))"/></xsl:if>
  </xsl:template>

  <!-- Rows r (db_product from the procedures, Products from xml/IndexPro.xml), page by page; q = the pager's link up to its page number ('' = all rows, no pager). -->
  <xsl:template name="rows">
    <xsl:param name="r"/><xsl:param name="q"/>
    <xsl:variable name="last" select="ceiling(count($r) div $pageCount)"/>
    <table>
      <tr><th></th><th><xsl:value-of select="$name"/></th><th><xsl:value-of select="$no"/></th><th><xsl:value-of select="$priceM"/></th>
        <th><xsl:value-of select="$summary"/></th><th></th></tr>
      <xsl:for-each select="$r[$q = '' or position() &gt; ($page - 1) * $pageCount and position() &lt;= $page * $pageCount]">
        <xsl:variable name="id" select="ID|id"/>
        <tr><td><xsl:if test="aPImageS != ''"><img src="/uploadfiles/ProSmlPic/{aPImageS}" width="{$psW}" height="{$psH}"/></xsl:if></td>
          <td><a href="/products/ProductDetail.aspx?id={$id}"><xsl:value-of select="aPName"/></a></td><td><xsl:value-of select="aPNo"/></td>
          <td><xsl:call-template name="price"><xsl:with-param name="p" select="aPrice"/></xsl:call-template></td>
          <td><xsl:value-of select="aProinstr"/></td><td><a href="/en/products/cartT.aspx?pid={$id}"><xsl:value-of select="$cartBtn"/></a></td></tr>
      </xsl:for-each>
    </table>
    <xsl:if test="$q != '' and $r">
      <p><xsl:value-of select="$recordAll"/>: <xsl:value-of select="count($r)"/>　<xsl:value-of select="$pageAll"/>: <xsl:value-of select="$last"/>　
        <a href="{$q}1"><xsl:value-of select="$page_First"/></a>　
        <xsl:if test="$page &gt; 1"><a href="{$q}{$page - 1}"><xsl:value-of select="$page_prev"/></a>　</xsl:if>
        <xsl:if test="$page &lt; $last"><a href="{$q}{$page + 1}"><xsl:value-of select="$page_next"/></a>　</xsl:if>
        <a href="{$q}{$last}"><xsl:value-of select="$page_Last"/></a></p>
    </xsl:if>
  </xsl:template>

  <xsl:template name="foot">
    <div><xsl:value-of select="$designBy" disable-output-escaping="yes"/></div>
  </xsl:template>
</xsl:stylesheet>
