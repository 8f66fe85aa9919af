<?xml version="1.0" encoding="utf-8"?>
<!-- cn/member/psnMod.aspx: the signed-in member's own fields (web_memPerson), posted back to it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memPerson.xsl"/>
  <xsl:template name="main"><xsl:call-template name="memForm"/></xsl:template>
</xsl:stylesheet>
