<?xml version="1.0" encoding="utf-8"?>
<!-- cn/member/registP.aspx: the registration form (no data), posted back to it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="memPerson.xsl"/>
  <xsl:template name="main"><xsl:call-template name="memForm"/></xsl:template>
</xsl:stylesheet>
