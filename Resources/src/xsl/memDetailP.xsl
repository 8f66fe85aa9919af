<?xml version="1.0" encoding="utf-8"?>
<!-- cn/member/personDetail.aspx: a member's profile (web_memPerson). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memPerson.xsl"/>
  <xsl:template name="main">
    <xsl:for-each select="$m">
      <table>
        <tr><th colspan="2"><xsl:value-of select="$showDetail"/></th></tr>
        <tr><td><xsl:value-of select="$email"/></td><td><xsl:value-of select="email"/></td></tr>
        <tr><td><xsl:value-of select="$nick"/></td><td><xsl:value-of select="nickName"/></td></tr>
        <tr><td><xsl:value-of select="$trueName"/></td><td><xsl:value-of select="trueName"/></td></tr>
        <tr><td><xsl:value-of select="$birth"/></td><td><xsl:if test="birthYear &gt; 0"><xsl:value-of select="concat(birthYear, '-', birthMonth, '-', birthDay)"/></xsl:if></td></tr>
        <tr><td><xsl:value-of select="$sex"/></td><td><xsl:value-of select="sex"/></td></tr>
        <tr><td><xsl:value-of select="$comName"/></td><td><xsl:value-of select="company"/></td></tr>
        <tr><td><xsl:value-of select="$zipCode"/></td><td><xsl:value-of select="zipCode"/></td></tr>
        <tr><td><xsl:value-of select="$address"/></td><td><xsl:value-of select="concat(country, ' ', province, ' ', city, ' ', address)"/></td></tr>
        <tr><td><xsl:value-of select="$tel"/></td><td><xsl:value-of select="tel"/></td></tr>
        <tr><td><xsl:value-of select="$fax"/></td><td><xsl:value-of select="fax"/></td></tr>
      </table>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
