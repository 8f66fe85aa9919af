<?xml version="1.0" encoding="utf-8"?>
<!-- en/index/index.aspx (no data): the class menu from xml/proMenu.xml and the home-page products from xml/IndexPro.xml,
     both written by the admin product pages; the home-page block 46 (xml/AD.xml, manage/ADAdd), the ad links
     (xml/IndexADLink.xml), the home-page news (xml/newsIndex.xml) and the video (xml/vedio.xml). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="linkList.xsl"/>
  <xsl:include href="proCommon.xsl"/>
  <xsl:template match="/">
    <html>
      <xsl:call-template name="head"/>
      <body>
        <xsl:call-template name="top"/>
        <ul><xsl:for-each select="document('../xml/proMenu.xml')/root/catalog">
          <li><a href="/products/ProductList.aspx?bigId={class_bh}"><xsl:value-of select="class_name"/></a></li>
        </xsl:for-each></ul>
        <div><xsl:value-of select="document('../xml/AD.xml')/root/web_content[id = 46]/content" disable-output-escaping="yes"/></div>
        <ul class="links"><xsl:apply-templates select="document('../xml/IndexADLink.xml')/root/web_adLink"/></ul>
        <ul><xsl:for-each select="document('../xml/newsIndex.xml')/root/web_news">
          <li><a href="/cn/news/news.aspx?id={id}"><xsl:value-of select="title"/></a>　<xsl:value-of select="addTime"/></li>
        </xsl:for-each></ul>
        <xsl:for-each select="document('../xml/vedio.xml')/root[video_url != '' or video_file != '']">
          <p><a href="/uploadfiles/ProVideo/{video_file}"><xsl:if test="type = 1"><xsl:attribute name="href"><xsl:value-of select="video_url"/></xsl:attribute></xsl:if>
            <xsl:value-of select="video_detail"/></a></p>
        </xsl:for-each>
        <xsl:call-template name="rows"><xsl:with-param name="r" select="document('../xml/IndexPro.xml')/root/Products"/></xsl:call-template>
        <xsl:call-template name="foot"/>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
