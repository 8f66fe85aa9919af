/*
 * English home page that renders index.xsl over an empty input document. It passes labels for the
 * cart button, search, paging and product columns, plus the shared site parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Xsl;
using Model;
using SqlServerTask;

public partial class en_index_index : System.Web.UI.Page

{
    Bll.Productlist bll = new Bll.Productlist();
    Bll.function func = new Bll.function();
    int page = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        XmlReader xr = func.getNullXml();

        XsltArgumentList arg = new XsltArgumentList();
        arg.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        arg.AddParam("nav_home", "", Resources.front.nav_home);
        arg.AddParam("schTitle", "", Resources.front.pro_schTitle);
        arg.AddParam("schInput", "", Resources.front.pro_schInput);
        arg.AddParam("schBtn", "", Resources.front.pro_schBtn);

        arg.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);

        xslParam xslPrm = new xslParam();
        xslPrm.xslPrm_public(arg);
        xslPrm.xslPage(arg);


        // The product column names are added after the shared groups and clash with none of the
        // names from xslPrm_public or xslPage, which AddParam would reject.
        arg.AddParam("no", "", Resources.front.pro_no);
        arg.AddParam("name", "", Resources.front.pro_name);
        arg.AddParam("priceM", "", Resources.front.pro_price);
        arg.AddParam("priceW", "", Resources.front.pro_wPrice);
        arg.AddParam("summary", "", Resources.front.pro_summary);
        // Calls getNullXml once more if the first call gave null, since both outPutHtml and Close
        // need a reader.
        if (xr == null) { xr = func.getNullXml(); }
        func.outPutHtml(xr, Server.MapPath(func.xslPath + "index.xsl"), arg);
        xr.Close();
    }
}
