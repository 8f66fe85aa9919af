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
            page = Int32.Parse(Request.QueryString["page"].ToString());
        if (Request.QueryString["bigId"] != null)
        {
            bigId = Request.QueryString["bigId"].ToString();
        }
        xml = bll.getXmlList();

      
        XsltArgumentList xslParam = new XsltArgumentList();
        xslParam.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        xslParam.AddParam("bigId", "", bigId);
        xslParam.AddParam("page", "", page);        //当前页
        xslParam.AddParam("pageCount", "", 6);     //页大小
        xslParam.AddParam("nav_home", "", Resources.front.nav_home);
        xslParam.AddParam("schTitle", "", Resources.front.pro_schTitle);
        xslParam.AddParam("schInput", "", Resources.front.pro_schInput);
        xslParam.AddParam("schBtn", "", Resources.front.pro_schBtn);
        xslParam.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);
        global::xslParam prm = new global::xslParam();
        prm.xslPrm_public(xslParam);
        prm.xslPage(xslParam);
        prm.xslExchangeRate(xslParam);

        xslParam.AddParam("no", "", Resources.front.pro_no);
        xslParam.AddParam("name", "", Resources.front.pro_name);
        xslParam.AddParam("priceM", "", Resources.front.pro_price);
        xslParam.AddParam("summary", "", Resources.front.pro_summary);
        if (xml == null)
            xml = func.getNullXml();
        func.outPutHtml(xml, Server.MapPath(func.xslPath + "proAll.xsl"), xslParam);
        xml.Close();
    }
}
