/*
 * Renders the front-end link list page on first load. It takes an XML list from adLink, fills an
 * XSLT argument list with the navigation labels plus the shared and login parameters, and writes
 * the HTML produced with linkList.xsl through function.outPutHtml.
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
using Bll;

public partial class cn_link_linkList : System.Web.UI.Page
{
    Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            adLink ad = new adLink();
            XmlReader outReader = ad.getXmlList(14);

            XsltArgumentList xslArg = new XsltArgumentList();
            xslArg.AddParam("nav_home", "", Resources.front.nav_home);
            xslArg.AddParam("nav_cur", "", Resources.front.nav_adLink);

            xslParam xslp = new xslParam();
            xslp.xslPrm_public(xslArg);
            xslp.xslPrmMemP_login(xslArg);

            func.outPutHtml(outReader, Server.MapPath(func.xslPath + "linkList.xsl"), xslArg);

            // The reader is closed only after outPutHtml returns, because the output is produced
            // from it.
            outReader.Close();
        }
    }
}
