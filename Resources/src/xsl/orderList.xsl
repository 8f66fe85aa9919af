<?xml version="1.0" encoding="utf-8"?>
<!-- cn/order/orderList.aspx: the signed-in member's orders (db_orders), each opening orderView.aspx or deleted, after the
     orderDelAlt confirmation, through orderList.aspx?del=; state texts from xml/orderSet.xml. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memPerson.xsl"/>
  <xsl:param name="orderIdTxt"/><xsl:param name="orderDate"/><xsl:param name="orderMoney"/><xsl:param name="orderState"/>
  <xsl:param name="orderView"/><xsl:param name="orderDel"/><xsl:param name="orderDelAlt"/>
  <xsl:variable name="set" select="document('../xml/orderSet.xml')/root"/>
  <xsl:template name="main">
    <table>
      <tr><th><xsl:value-of select="$orderIdTxt"/></th><th><xsl:value-of select="$orderDate"/></th>
        <th><xsl:value-of select="$orderMoney"/></th><th><xsl:value-of select="$orderState"/></th><th/></tr>
      <xsl:for-each select="/db_orders">
        <tr><td><xsl:value-of select="aOrderID"/></td><td><xsl:value-of select="aOrderDate"/></td><td><xsl:value-of select="aTotalPrice"/></td>
          <td><xsl:value-of select="$set/state[@value = current()/aOrderState]/@text"/></td>
          <td><a href="orderView.aspx?orderid={aOrderID}"><xsl:value-of select="$orderView"/></a>
            | <a href="orderList.aspx?del={aOrderID}" onclick="return confirm('{$orderDelAlt}')"><xsl:value-of select="$orderDel"/></a></td></tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
