/*
 * User control for product search. It takes the keyword from the posted keyWords field or the key
 * query value, runs getXmlSch when a real keyword is given, and renders the result through the
 * host-chosen XSL. hadList tells the XSLT whether a search ran; without a search it transforms the
 * empty document from getNullXml. The keyword itself, the search labels and the paging parameters
 * also go to the XSLT.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;

public partial class cn_pubControl_xslProductSch : System.Web.UI.UserControl
{
    public string _xslName { set { xslName = value; } }

    private string xslName = "";
    private Bll.Productlist bll = new Bll.Productlist();
    private Bll.function func = new Bll.function();
    private int page = 1;
    private string key = "";
    private string catalog = "0";
    private string age = "";
    private string price = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        XmlReader xmlreader = func.getNullXml();
        string hadList = "0";
        // When both are present the query value wins, because it is read second; both are trimmed.
        if (Parent.Page.Request.Form["keyWords"] != null) key = Parent.Page.Request.Form["keyWords"].Trim();
        if (Parent.Page.Request.QueryString["key"] != null) key = Parent.Page.Request.QueryString["key"].Trim();
        // Only a missing page is skipped; an empty or non-numeric value throws.
        if (Parent.Page.Request.QueryString["page"] != null) page = int.Parse(Parent.Page.Request.QueryString["page"]);
        // The search box's placeholder text, pro_schInput, counts as no keyword, so submitting the
        // untouched box runs no search. Example: key "" or the placeholder leaves hadList "0"; key
        // "bear" sets it to "1".
        if (key != "" && key != Resources.front.pro_schInput)
        {
            hadList = "1";
            // Only the keyword varies here; the other three arguments are always "0", "" and "".
            xmlreader = bll.getXmlSch(key, "0", "", "");
        }

        XsltArgumentList xsltArgList = new XsltArgumentList();
        // hadList is the string "0" or "1", not a number.
        xsltArgList.AddParam("hadList", "", hadList);
        xsltArgList.AddParam("key", "", key);
        xsltArgList.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        xsltArgList.AddParam("page", "", page);
        // pageCountProduct must exist and be an integer.
        xsltArgList.AddParam("pageCount", "", int.Parse(System.Configuration.ConfigurationManager.AppSettings["pageCountProduct"].ToString()));
        xsltArgList.AddParam("nav_home", "", Resources.front.nav_home);
        //product
        xsltArgList.AddParam("schTitle", "", Resources.front.pro_schTitle);
        xsltArgList.AddParam("schInput", "", Resources.front.pro_schInput);
        xsltArgList.AddParam("schBtn", "", Resources.front.pro_schBtn);
        xsltArgList.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);
        xsltArgList.AddParam("className", "", Resources.front.pro_highSch_className);
        xsltArgList.AddParam("classInput", "", Resources.front.pro_highSch_classInput);
        xsltArgList.AddParam("ageName", "", Resources.front.pro_highSch_ageName);
        xsltArgList.AddParam("ageInput", "", Resources.front.pro_highSch_ageInput);
        xsltArgList.AddParam("priceName", "", Resources.front.pro_highSch_priceName);
        xsltArgList.AddParam("priceInput", "", Resources.front.pro_highSch_priceInput);
        xsltArgList.AddParam("keyName", "", Resources.front.pro_highSch_keyName);

        xslParam xsltArg = new xslParam();
        xsltArg.xslPrm_public(xsltArgList);
        xsltArg.xslPage(xsltArgList);
        xsltArg.xslExchangeRate(xsltArgList);
        xsltArgList.AddParam("no", "", Resources.front.pro_no);
        xsltArgList.AddParam("name", "", Resources.front.pro_name);
        xsltArgList.AddParam("priceM", "", Resources.front.pro_price);
        xsltArgList.AddParam("priceW", "", Resources.front.pro_wPrice);
        xsltArgList.AddParam("summary", "", Resources.front.pro_summary);

        func.outPutHtml(xmlreader, Server.MapPath(func.xslPath + xslName + ".xsl"), xsltArgList);

        // The reader is closed only after rendering, whether it came from the search or from
        // getNullXml.
        xmlreader.Close();

    }
}
