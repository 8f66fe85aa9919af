/*
 * Although named for products, this user control renders news through Bll.news: the list for bigId
 * and midId, or one item when id is positive, through the XSL file named by the host page. Query
 * values override the host presets for bigId, midId and smlId. smlId and page only reach the XSLT.
 * When no reader comes back, noData.xml is transformed instead.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;

public partial class cn_pubControl_xslProductSet : System.Web.UI.UserControl
{
    public string _xslName { set { xslName = value; } }
    public int _bigId { set { bigId = value; } }
    public int _midId { set { midId = value; } }
    public int _smlId { set { smlId = value; } }

    private string xslName = "";
    private int bigId = 0;
    private int midId = 0;
    private int smlId = 0;
    private Bll.news bll = new Bll.news();
    private Bll.function func = new Bll.function();
    private long id =0;
    private int page = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // bigId, id and page skip only missing values, so empty ones throw in int.Parse; midId and
        // smlId also skip empty strings.
        if (Parent.Page.Request.QueryString["bigId"] != null) bigId = int.Parse(Parent.Page.Request.QueryString["bigId"]);
        if (Parent.Page.Request.QueryString["midId"] != null && Parent.Page.Request.QueryString["midId"] != "") midId = int.Parse(Parent.Page.Request.QueryString["midId"]);
        if (Parent.Page.Request.QueryString["smlId"] != null && Parent.Page.Request.QueryString["smlId"] != "") smlId = int.Parse(Parent.Page.Request.QueryString["smlId"]);
        if (Parent.Page.Request.QueryString["id"] != null) id = int.Parse(Parent.Page.Request.QueryString["id"]);
        if (Parent.Page.Request.QueryString["page"] != null) page = int.Parse(Parent.Page.Request.QueryString["page"]);

        // The list is always queried first, then replaced by the detail when id is positive.
        XmlReader xmlreader=  bll.getXmlList(bigId,midId);
        if (id > 0) xmlreader = bll.getXmlDetail(id);
        // A null reader is replaced by ../xml/noData.xml, mapped relative to the current request's
        // path and read through an XmlNodeReader.
        if (xmlreader == null)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Server.MapPath("../xml/noData.xml"));
            xmlreader = new XmlNodeReader(doc);
        }
        XsltArgumentList xsltArgList = new XsltArgumentList();
        xsltArgList.AddParam("bigId", "", bigId);
        xsltArgList.AddParam("midId", "", midId);
        xsltArgList.AddParam("smlId", "", smlId);
        xsltArgList.AddParam("id", "", id); 
        xsltArgList.AddParam("page", "", page);
        // pageCountNews must exist and be an integer here.
        xsltArgList.AddParam("pageCount", "", int.Parse(System.Configuration.ConfigurationManager.AppSettings["pageCountNews"].ToString()));
        xsltArgList.AddParam("nav_home", "", Resources.front.nav_home);
        //news
        xslParam xsltArg = new xslParam();
        // The helpers add parameters to the same list; a name repeated from above would make
        // AddParam throw.
        xsltArg.xslPrm_public(xsltArgList);
        xsltArg.xslPage(xsltArgList);
        xsltArgList.AddParam("author", "", Resources.front.author);
        xsltArgList.AddParam("source", "", Resources.front.source);
        xsltArgList.AddParam("countNum", "", Resources.front.countNum);
        xsltArgList.AddParam("relateNews", "", Resources.front.relateNews);
        xsltArgList.AddParam("recommendNews", "", Resources.front.newsRecommend);

        func.outPutHtml(xmlreader, Server.MapPath(func.xslPath + xslName + ".xsl"), xsltArgList);

        xmlreader.Close();
    }
}
