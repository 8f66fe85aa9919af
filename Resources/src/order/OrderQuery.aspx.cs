/*
 * Renders the order query page on every request by transforming an XML reader from getNullXml with
 * OrderQuery.xsl. Search labels and product-column labels from Resources.front are added around
 * the shared xslParam groups, so the stylesheet receives every label in one argument list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Xsl;
using System.Xml;

public partial class order_OrderQuery : System.Web.UI.Page
{
    Bll.Productlist bll = new Bll.Productlist();
    Bll.function func = new Bll.function();

    int page = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        XmlReader rd = func.getNullXml();
        XsltArgumentList arg = new XsltArgumentList();
        arg.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        arg.AddParam("nav_home", "", Resources.front.nav_home);
        arg.AddParam("schTitle", "", Resources.front.pro_schTitle);
        arg.AddParam("schInput", "", Resources.front.pro_schInput);
        arg.AddParam("schBtn", "", Resources.front.pro_schBtn);
        arg.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);

        xslParam xslParam = new xslParam();
        // AddParam rejects a name that is already in the list, so the names added here must differ
        // from those that the xslParam helpers add.
        xslParam.xslPrm_public(arg);
        xslParam.xslPage(arg);
        arg.AddParam("no", "", Resources.front.pro_no);
        arg.AddParam("name", "", Resources.front.pro_name);
        arg.AddParam("priceM", "", Resources.front.pro_price);
        arg.AddParam("priceW", "", Resources.front.pro_wPrice);
        arg.AddParam("summary", "", Resources.front.pro_summary);
        // Asks again for a reader if the first call gave null, before the reader is transformed
        // and closed.
        if (rd == null)
            rd = func.getNullXml();
        func.outPutHtml(rd, Server.MapPath(func.xslPath + "OrderQuery.xsl"), arg);
        rd.Close();
    }
}
