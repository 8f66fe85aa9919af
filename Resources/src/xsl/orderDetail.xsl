<?xml version="1.0" encoding="utf-8"?>
<!-- cn/order/orderView.aspx: one order (db_orders) and its line items (db_lineitem with the product name), shown only to
     the member whose account placed it; pay and state texts from xml/orderSet.xml. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memBox.xsl"/>
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="nav_home"/><xsl:param name="nav_cur"/><xsl:param name="orderIdTxt"/>
  <xsl:param name="orderMoney"/><xsl:param name="orderDate"/><xsl:param name="orderState"/><xsl:param name="payType"/>
  <xsl:param name="step1"/><xsl:param name="step4"/><xsl:param name="mobil"/><xsl:param name="ProAll"/>
  <xsl:variable name="o" select="/db_orders[aEmail = $account]"/>
  <xsl:variable name="set" select="document('../xml/orderSet.xml')/root"/>
  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="$nav_cur"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_cur"/></div>
        <xsl:call-template name="memBox"/>
        <xsl:choose>
          <xsl:when test="$o">
            <table>
              <tr><td><xsl:value-of select="$orderIdTxt"/></td><td><xsl:value-of select="$o/aOrderID"/></td></tr>
              <tr><td><xsl:value-of select="$orderDate"/></td><td><xsl:value-of select="$o/aOrderDate"/></td></tr>
              <tr><td><xsl:value-of select="$orderMoney"/></td><td><xsl:value-of select="$o/aTotalPrice"/></td></tr>
              <tr><td><xsl:value-of select="$payType"/></td><td><xsl:value-of select="$set/pay[@value = $o/aPay]/@text"/></td></tr>
              <tr><td><xsl:value-of select="$orderState"/></td><td><xsl:value-of select="$set/state[@value = $o/aOrderState]/@text"/></td></tr>
              <tr><th colspan="2"><xsl:value-of select="$step1"/></th></tr>
              <tr><td colspan="2"><xsl:value-of select="concat($o/aConsignee, ' ', $o/asheng, ' ', $o/acity, ' ', $o/aAddress, ' ', $o/aPostCode)"/></td></tr>
              <tr><td><xsl:value-of select="$mobil"/></td><td><xsl:value-of select="concat($o/aMobile, ' ', $o/aTelPhone)"/></td></tr>
              <tr><th colspan="2"><xsl:value-of select="$step4"/></th></tr>
              <xsl:for-each select="/db_lineitem">
                <tr><td><a href="/products/ProductDetail.aspx?id={aProductID}"><xsl:value-of select="aPName"/></a></td>
                  <td><xsl:value-of select="concat(aPrice, ' x ', aQuantity)"/></td></tr>
              </xsl:for-each>
            </table>
          </xsl:when>
          <xsl:otherwise><p>没有这个订单</p></xsl:otherwise>
        </xsl:choose>
        <p><a href="/products/products.aspx"><xsl:value-of select="$ProAll"/></a></p>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
