/*
 * User control that renders a product list through the XSL file named by the host page. A typ
 * query value selects getXmlFeature; otherwise the list for bigId is loaded. Query values override
 * the bigId preset from _bigId. typ, bigId and page are all handed to the XSLT together with the
 * paging parameters.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;

public partial class cn_pubControl_xslProduct : System.Web.UI.UserControl
{
    public string _xslName { set { xslName = value; } }
    public string _bigId { set { bigId = value; } }

    private string xslName = "";
    private string bigId = "0";
    private string typ = "";
    private Bll.Productlist bll = new Bll.Productlist();
    private Bll.function func = new Bll.function();
    private int page = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        XmlReader xmlreader = func.getNullXml();
        // Only a missing page is skipped; an empty or non-numeric value throws.
        if (Parent.Page.Request.QueryString["page"] != null) page = int.Parse(Parent.Page.Request.QueryString["page"]);
        // typ takes precedence: when it is present, bigId is not used for the query and stays at
        // its preset or "0".
        if (Parent.Page.Request.QueryString["typ"] != null)
        {
            typ = Parent.Page.Request.QueryString["typ"];
            xmlreader = bll.getXmlFeature(typ);
        }
        else
        {
            if (Parent.Page.Request.QueryString["bigId"] != null) bigId = Parent.Page.Request.QueryString["bigId"];
            xmlreader = bll.getXmlList(bigId);
        }

        XsltArgumentList xsltArgList = new XsltArgumentList();
        xsltArgList.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        xsltArgList.AddParam("bigId", "", bigId);
        xsltArgList.AddParam("typ", "", typ);
        xsltArgList.AddParam("page", "", page);
        // pageCountProduct must be an integer setting, because it is parsed before being passed.
        xsltArgList.AddParam("pageCount", "", int.Parse(System.Configuration.ConfigurationManager.AppSettings["pageCountProduct"].ToString()));
        xsltArgList.AddParam("nav_home", "", Resources.front.nav_home);
        //product
        xsltArgList.AddParam("schTitle", "", Resources.front.pro_schTitle);
        xsltArgList.AddParam("schInput", "", Resources.front.pro_schInput);
        xsltArgList.AddParam("schBtn", "", Resources.front.pro_schBtn);
        xsltArgList.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);
        xslParam xsltArg = new xslParam();
        xsltArg.xslPrm_public(xsltArgList);
        xsltArg.xslPage(xsltArgList);
        xsltArg.xslExchangeRate(xsltArgList);
        xsltArgList.AddParam("no", "", Resources.front.pro_no);
        xsltArgList.AddParam("name", "", Resources.front.pro_name);
        xsltArgList.AddParam("priceM", "", Resources.front.pro_price);
        xsltArgList.AddParam("summary", "", Resources.front.pro_summary);

        // A null reader is replaced by an empty document, so rendering and Close still work.
        if (xmlreader == null)
            xmlreader = func.getNullXml();

        func.outPutHtml(xmlreader, Server.MapPath(func.xslPath + xslName + ".xsl"), xsltArgList);

        xmlreader.Close();

    }
}
