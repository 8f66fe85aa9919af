<?xml version="1.0" encoding="utf-8"?>
<!-- Shared by memRegistP.xsl, memPsnMod.xsl, memDetailP.xsl (cn/member pages) and orderList.xsl: the page frame, the member
     box (memBox.xsl) and the member's fields, a form posted back to its page;
     the data is one web_memPerson element, or none (registration).
     Each including file defines the template named main. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memBox.xsl"/>
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="nav_home"/><xsl:param name="nav_cur"/><xsl:param name="titleBegin"/><xsl:param name="titleEnd"/>
  <xsl:param name="designBy"/><xsl:param name="nowYear"/>
  <xsl:param name="btnOk"/><xsl:param name="repwdAlt"/>
  <xsl:param name="baseArea"/><xsl:param name="email"/><xsl:param name="emailAlt"/><xsl:param name="pwd"/><xsl:param name="pwdAlt"/>
  <xsl:param name="repwd"/><xsl:param name="nick"/><xsl:param name="nickAlt"/>
  <xsl:param name="trueName"/><xsl:param name="birth"/><xsl:param name="birthYear"/><xsl:param name="birthMonth"/>
  <xsl:param name="birthDay"/><xsl:param name="sex"/><xsl:param name="sexMan"/><xsl:param name="sexWoman"/>
  <xsl:param name="comArea"/><xsl:param name="comName"/><xsl:param name="contactArea"/><xsl:param name="zipCode"/>
  <xsl:param name="address"/><xsl:param name="city"/><xsl:param name="province"/><xsl:param name="country"/>
  <xsl:param name="tel"/><xsl:param name="telAlt"/><xsl:param name="fax"/>
  <xsl:variable name="m" select="/web_memPerson"/>

  <xsl:template match="/">
    <html>
      <head><title><xsl:value-of select="concat($titleBegin, $nav_cur, $titleEnd)"/></title></head>
      <body>
        <div><a href="/"><xsl:value-of select="$nav_home"/></a> &gt; <xsl:value-of select="$nav_cur"/></div>
        <xsl:call-template name="memBox"/>
        <xsl:call-template name="main"/>
        <div><xsl:value-of select="$designBy" disable-output-escaping="yes"/></div>
      </body>
    </html>
  </xsl:template>

  <!-- The member's fields to fill in: empty for a new member, the stored values for his own. -->
  <xsl:template name="memForm">
    <form method="post"><input type="hidden" name="__VIEWSTATE" value=""/>
    <table>
      <tr><th colspan="2"><xsl:value-of select="$baseArea"/></th></tr>
      <tr><td><xsl:value-of select="$email"/></td><td>
        <xsl:choose>
          <xsl:when test="$m"><xsl:value-of select="$m/email"/></xsl:when>
          <xsl:otherwise><input type="text" name="email"/> <xsl:value-of select="$emailAlt"/></xsl:otherwise>
        </xsl:choose></td></tr>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$pwd"/><xsl:with-param name="name" select="'pwd'"/><xsl:with-param name="hint" select="$pwdAlt"/><xsl:with-param name="type" select="'password'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$repwd"/><xsl:with-param name="name" select="'repwd'"/><xsl:with-param name="hint" select="$repwdAlt"/><xsl:with-param name="type" select="'password'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$nick"/><xsl:with-param name="name" select="'nickName'"/><xsl:with-param name="hint" select="$nickAlt"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$trueName"/><xsl:with-param name="name" select="'trueName'"/></xsl:call-template>
      <tr><td><xsl:value-of select="$birth"/></td><td>
        <select name="birthYear"><option value="0"><xsl:value-of select="$birthYear"/></option>
          <xsl:call-template name="options"><xsl:with-param name="from" select="$nowYear - 100"/><xsl:with-param name="to" select="$nowYear"/><xsl:with-param name="sel" select="$m/birthYear"/></xsl:call-template></select>
        <select name="birthMonth"><option value="0"><xsl:value-of select="$birthMonth"/></option>
          <xsl:call-template name="options"><xsl:with-param name="from" select="1"/><xsl:with-param name="to" select="12"/><xsl:with-param name="sel" select="$m/birthMonth"/></xsl:call-template></select>
        <select name="birthDay"><option value="0"><xsl:value-of select="$birthDay"/></option>
          <xsl:call-template name="options"><xsl:with-param name="from" select="1"/><xsl:with-param name="to" select="31"/><xsl:with-param name="sel" select="$m/birthDay"/></xsl:call-template></select>
      </td></tr>
      <tr><td><xsl:value-of select="$sex"/></td><td>
        <xsl:call-template name="radio"><xsl:with-param name="v" select="$sexMan"/></xsl:call-template>
        <xsl:call-template name="radio"><xsl:with-param name="v" select="$sexWoman"/></xsl:call-template></td></tr>
      <tr><th colspan="2"><xsl:value-of select="$comArea"/></th></tr>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$comName"/><xsl:with-param name="name" select="'company'"/></xsl:call-template>
      <tr><th colspan="2"><xsl:value-of select="$contactArea"/></th></tr>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$zipCode"/><xsl:with-param name="name" select="'zipCode'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$address"/><xsl:with-param name="name" select="'address'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$city"/><xsl:with-param name="name" select="'city'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$province"/><xsl:with-param name="name" select="'province'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$country"/><xsl:with-param name="name" select="'country'"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$tel"/><xsl:with-param name="name" select="'tel'"/><xsl:with-param name="hint" select="$telAlt"/></xsl:call-template>
      <xsl:call-template name="field"><xsl:with-param name="label" select="$fax"/><xsl:with-param name="name" select="'fax'"/></xsl:call-template>
    </table>
    <input type="submit" value="{$btnOk}"/>
    </form>
  </xsl:template>

  <!-- A text (or password) box holding the member's stored value of the element called name. -->
  <xsl:template name="field">
    <xsl:param name="label"/><xsl:param name="name"/><xsl:param name="hint"/><xsl:param name="type" select="'text'"/>
    <tr><td><xsl:value-of select="$label"/></td>
      <td><input type="{$type}" name="{$name}" value="{$m[$type = 'text']/*[name() = $name]}"/><xsl:text> </xsl:text><xsl:value-of select="$hint"/></td></tr>
  </xsl:template>

  <xsl:template name="radio">
    <xsl:param name="v"/>
    <input type="radio" name="sex" value="{$v}"><xsl:if test="$m/sex = $v"><xsl:attribute name="checked">checked</xsl:attribute></xsl:if></input><xsl:value-of select="$v"/>
  </xsl:template>

  <!-- The options from .. to, the one equal to sel selected. -->
  <xsl:template name="options">
    <xsl:param name="from"/><xsl:param name="to"/><xsl:param name="sel"/>
    <xsl:if test="$from &lt;= $to">
      <option value="{$from}"><xsl:if test="$from = $sel"><xsl:attribute name="selected">selected</xsl:attribute></xsl:if><xsl:value-of select="$from"/></option>
      <xsl:call-template name="options"><xsl:with-param name="from" select="$from + 1"/><xsl:with-param name="to" select="$to"/><xsl:with-param name="sel" select="$sel"/></xsl:call-template>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
