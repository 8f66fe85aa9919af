/*
 * Runs the public feedback page in two modes. A request that posts a content field stores a new
 * feedback record and answers with an alert. Any other first request renders the feedback list by
 * passing the business layer's XML through feedback.xsl, with navigation, paging and login
 * parameters.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class cn_feedback_feedback : System.Web.UI.Page
{
    Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The branch checks only the content field, not IsPostBack, so any request posting content
        // counts as a submission.
        if (Request.Form["content"] != null)
        {
            Model.feedback mdl = new Model.feedback();
            mdl.title = Request.Form["title"];
            mdl.content = Request.Form["content"];
            mdl.userName = Request.Form["userName"];
            mdl.tel = Request.Form["tel"];
            mdl.email = Request.Form["email"];
            mdl.ip = Request.UserHostAddress;
            mdl.addTime = DateTime.Now;
            // A result above zero counts as stored, and the alert then returns to feedback.aspx;
            // anything else shows the error text.
            if (new Bll.feedback().add(mdl) > 0)
                func.alertMsg(Resources.front.feedAdd_ok, "feedback.aspx");
            else
                func.alertMsgBack(Resources.front.feedAdd_err);
            // Returning here means a submission never reaches the listing branch.
            return;
        }
        if (!IsPostBack)
        {
            int page = 1;
            // A missing page value means page 1; a non-numeric one throws.
            if (Request.QueryString["page"] != null) page = int.Parse(Request.QueryString["page"]);

            Bll.feedback bll = new Bll.feedback();
            System.Xml.XmlReader xr = bll.getXmlList(0);

            System.Xml.Xsl.XsltArgumentList xslArg = new System.Xml.Xsl.XsltArgumentList();
            xslArg.AddParam("nav_home", "", Resources.front.nav_home);
            xslArg.AddParam("nav_cur", "", Resources.front.feedback_title);
            xslArg.AddParam("page", "", page);
            // The page size comes from the pageCountFeed setting, which must be present and an
            // integer.
            xslArg.AddParam("pageCount", "", int.Parse(ConfigurationManager.AppSettings["pageCountFeed"].ToString()));
            xslParam xp = new xslParam();
            xp.xslPrm_public(xslArg);
            xp.xslFeedback(xslArg);
            xp.xslPage(xslArg);
            xp.xslPrmMemP_login(xslArg);
            func.outPutHtml(xr, Server.MapPath(func.xslPath + "feedback.xsl"), xslArg);
            // The reader is closed only after outPutHtml has used it.
            xr.Close();
        }
    }
}
