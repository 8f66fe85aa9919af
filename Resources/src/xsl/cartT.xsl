<?xml version="1.0" encoding="utf-8"?>
<!-- en/products/cartT.aspx: the site frame around the cart (manage/Product/Cart.aspx), which adds product id when it is not 0. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="proCommon.xsl"/>
  <xsl:param name="id"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"/>
      <body>
        <xsl:call-template name="top"/>
        <iframe src="/manage/Product/Cart.aspx?Pid={$id}" width="100%" height="600" frameborder="0"></iframe>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
