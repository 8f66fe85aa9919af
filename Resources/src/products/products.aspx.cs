/*
 * Renders the product catalogue page. Page_Load reads the page number and bigId from the query and
 * gets the product list as XML from Bll.Productlist. It collects labels, paging values and shared
 * parameters in one XsltArgumentList, then transforms the XML with proAll.xsl.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;

public partial class products_products : System.Web.UI.Page
{
    /// <summary>
    /// Write-only setters for the template name and the parent id; a bigId set here is used unless
    /// the query carries its own bigId.
    /// </summary>
    public string _xslName { set { xslName = value; } }
    public string _bigId { set { bigId = value; } }
    string xslName = "";    //模版名称
    string bigId = "0";     //父id
    Bll.Productlist bll = new Bll.Productlist();
    Bll.function func = new Bll.function();
    string typ = "";        //功能
    private int page = 1;//页数

    protected void Page_Load(object sender, EventArgs e)
    {
        XmlReader xml = func.getNullXml();
        if (Request.QueryString["page"] != null)
            page = Int32.Parse(Request.QueryString["page"]);
        if (Request.QueryString["bigId"] != null)
        {
            bigId = Request.QueryString["bigId"];
        }
        xml = bll.getXmlList();

      
        XsltArgumentList xslArg = new XsltArgumentList();
        xslArg.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        xslArg.AddParam("bigId", "", bigId);
        // getXmlList takes no paging arguments, so the whole list goes to the stylesheet along
        // with the page number and a page size of 6.
        xslArg.AddParam("page", "", page);        //当前页
        xslArg.AddParam("pageCount", "", 6);     //页大小
        xslArg.AddParam("nav_home", "", Resources.front.nav_home);
        xslArg.AddParam("schTitle", "", Resources.front.pro_schTitle);
        xslArg.AddParam("schInput", "", Resources.front.pro_schInput);
        xslArg.AddParam("schBtn", "", Resources.front.pro_schBtn);
        xslArg.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);
        xslParam prm = new xslParam();
        // The shared, paging and exchange-rate parameters from xslParam go into the same list as
        // the labels above and below.
        prm.xslPrm_public(xslArg);
        prm.xslPage(xslArg);
        prm.xslExchangeRate(xslArg);

        xslArg.AddParam("no", "", Resources.front.pro_no);
        xslArg.AddParam("name", "", Resources.front.pro_name);
        xslArg.AddParam("priceM", "", Resources.front.pro_price);
        xslArg.AddParam("summary", "", Resources.front.pro_summary);
        // If getXmlList returns null, an empty XML source is used instead so the transform always
        // has input.
        if (xml == null)
            xml = func.getNullXml();
        func.outPutHtml(xml, Server.MapPath(func.xslPath + "proAll.xsl"), xslArg);
        xml.Close();
    }
}
