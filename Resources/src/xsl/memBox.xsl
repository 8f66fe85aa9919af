<?xml version="1.0" encoding="utf-8"?>
<!-- The member box of the front pages whose code passes xslParam.xslPrmMemP_login (member pages, orderList, feedback,
     linkList, orderDetail, addOrder): sign-in, or the member's links and his currency choice. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:param name="logState"/><xsl:param name="loginTitle"/><xsl:param name="accountTxt"/><xsl:param name="pwdTxt"/>
  <xsl:param name="account"/><xsl:param name="btn_login"/><xsl:param name="btn_reg"/><xsl:param name="welcome"/>
  <xsl:param name="modPass"/><xsl:param name="cart"/><xsl:param name="showDetail"/><xsl:param name="orderList"/><xsl:param name="logout"/>
  <xsl:param name="currencyTxt"/><xsl:param name="myCurrency"/><xsl:param name="btnSet"/>

  <xsl:template name="memBox">
    <div class="login">
      <xsl:choose>
        <xsl:when test="$logState and $account != ''">
          <xsl:value-of select="concat($welcome, ' ', $account)"/>
          <xsl:if test="$showDetail != ''">| <a href="/cn/member/personDetail.aspx"><xsl:value-of select="$showDetail"/></a></xsl:if>
          | <a href="/cn/member/psnMod.aspx"><xsl:value-of select="$modPass"/></a>
          | <a href="/cn/products/cart.aspx"><xsl:value-of select="$cart"/></a>
          | <a href="/cn/order/orderList.aspx"><xsl:value-of select="$orderList"/></a>
          | <a href="/cn/member/logout.aspx"><xsl:value-of select="$logout"/></a>
          <form method="post" action="/cn/member/currency.aspx"><xsl:value-of select="$currencyTxt"/>
            <select name="currencyId"><xsl:for-each select="document('../xml/exchangeRate.xml')/root/eRate">
              <option value="{id}"><xsl:if test="id = $myCurrency"><xsl:attribute name="selected">selected</xsl:attribute></xsl:if><xsl:value-of select="currency"/></option>
            </xsl:for-each></select>
            <input type="submit" value="{$btnSet}"/>
          </form>
        </xsl:when>
        <xsl:otherwise>
          <form method="post" action="/cn/products/login.aspx">
            <input type="hidden" name="__VIEWSTATE" value=""/>
            <xsl:value-of select="concat($loginTitle, ' ', $accountTxt)"/><input type="text" name="account"/>
            <xsl:value-of select="$pwdTxt"/><input type="password" name="pwd"/>
            <input type="submit" name="bnt_login" value="{$btn_login}"/>
            <a href="/cn/member/registP.aspx"><xsl:value-of select="$btn_reg"/></a>
          </form>
        </xsl:otherwise>
      </xsl:choose>
    </div>
  </xsl:template>
</xsl:stylesheet>
