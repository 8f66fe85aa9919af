/*
 * Renders one page of a remote resource list. It reads cat_id and an optional page number from the
 * query and fetches the matching listing from the linkExchangeUrl setting. The HTML then goes
 * through the same pagesLink.xsl transform as the link page, with the title set to Resource.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Net;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Bll;
public partial class pages_resource : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Page 1 is used when no page value is given; a given value goes into the URL as it
        // stands.
        string page = "1";
        if (Request.QueryString["page"] != null)
            page = Request.QueryString["page"];

        // cat_id must be present, since ToString on a missing value throws. Example: cat_id=3 with
        // no page asks links.php for cat_id=3&page=1.
        string content = getContent(System.Configuration.ConfigurationManager.AppSettings["linkExchangeUrl"] + "links.php?fromsite=demosite&href=aspx&cat_id=" + Request.QueryString["cat_id"].ToString() +"&page="+page);
        //获得xml数据源
        Bll.function fun = new Bll.function();
        XmlReader reader = fun.getNullXml();
        XsltArgumentList xslt_list = new XsltArgumentList();
        xslt_list.AddParam("pId", "", 0);
        xslt_list.AddParam("title", "", "Resource");
        xslt_list.AddParam("content", "", content);
        xslt_list.AddParam("nav_home", "", Resources.front.nav_home);
        xslt_list.AddParam("nav_aboutUs", "", Resources.front.pages_aboutUs);
        //XML扩展接口
        xslParam xsl = new xslParam();
        xsl.xslPrm_public(xslt_list);
        //(新)调用XML文件自动生成网页
        fun.outPutHtml(reader, Server.MapPath(fun.xslPath + "pagesLink.xsl"), xslt_list);
        // Closed after the transform so the reader stays open while outPutHtml reads it.
        reader.Close();
    }

    //link html
    private string getContent(string url)
    {
        // 创建请求 
        WebRequest request = WebRequest.Create(url);
        // 返回响应 
        WebResponse response = request.GetResponse();
        // 打开返回流 
        Stream retStream = response.GetResponseStream();
        // 创建读取流 
        StreamReader reader = new StreamReader(retStream, System.Text.Encoding.Default);
        // 读取内容 
        string result = reader.ReadToEnd();
        // 关闭打开的流 
        retStream.Close();
        // The StreamReader above decodes with Encoding.Default, the server's default code page, so
        // remote text in any other encoding comes out garbled.
        reader.Close();
        return result;
    }
}
