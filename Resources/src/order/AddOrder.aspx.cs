/*
 * Renders the order entry page through XSLT on the first request only. It reads an XML list from
 * Bll.feedback and builds an argument list with navigation labels, the page number and the page
 * size from the pageCountFeed setting. It then adds the shared xslParam groups and writes the
 * output of addOrder.xsl.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class order_AddOrder : System.Web.UI.Page
{
    Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int page = 1;

            if (Request.QueryString["page"] != null)
                page = int.Parse(Request.QueryString["page"]);

            xslParam param = new xslParam();
            Bll.feedback bll = new Bll.feedback();
            XmlReader rd = bll.getXmlList(0);
            XsltArgumentList arg = new XsltArgumentList();

            arg.AddParam("nav_home", "", Resources.front.nav_home);
            arg.AddParam("nav_cur", "", Resources.front.feedback_title);
            arg.AddParam("page", "", page);
            // pageCountFeed must be present in appSettings and hold an integer for int.Parse to
            // succeed.
            arg.AddParam("pageCount", "", int.Parse(ConfigurationManager.AppSettings["pageCountFeed"].ToString()));

            param.xslPrm_public(arg);
            param.xslFeedback(arg);
            param.xslPage(arg);
            param.xslPrmMemP_login(arg);
            //output
            func.outPutHtml(rd, Server.MapPath(func.xslPath + "addOrder.xsl"), arg);
            // The reader is closed only after outPutHtml has consumed it.
            rd.Close();
        }
    }
}
