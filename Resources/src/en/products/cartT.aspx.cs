/*
 * Renders the cart page by running the cartT stylesheet over the reader returned by
 * func.getNullXml, so the page content comes from the XSLT and its parameters. The optional pid
 * query value is passed as the id parameter, or 0 when absent, together with localized search and
 * navigation texts. xslParam.xslPrm_public then adds shared parameters to the same list before
 * func.outPutHtml writes the HTML.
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

public partial class en_products_cartT : System.Web.UI.Page
{
    Bll.Productlist bll = new Bll.Productlist();
    Bll.function func = new Bll.function();
    private int id = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        string xslName = "cartT";
        if (Request.QueryString["pid"] != null)
            id = int.Parse(Request.QueryString["pid"]);
        XmlReader xml = func.getNullXml();

       
        XsltArgumentList xslArg = new XsltArgumentList();
        xslArg.AddParam("id", "", id);
        xslArg.AddParam("schTitle", "", Resources.front.pro_schTitle);
        xslArg.AddParam("schInput", "", Resources.front.pro_schInput);
        xslArg.AddParam("schBtn", "", Resources.front.pro_schBtn);
        xslArg.AddParam("nav_home", "", Resources.front.nav_home);
        xslParam prm = new xslParam();
        prm.xslPrm_public(xslArg);

        func.outPutHtml(xml, Server.MapPath(func.xslPath + xslName + ".xsl"), xslArg);
        // The reader is closed only after the output has been written from it.
        xml.Close();
    }
}
