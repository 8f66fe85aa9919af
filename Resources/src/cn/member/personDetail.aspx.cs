/*
 * Shows a member's profile by transforming that member's XML record with memDetailP.xsl. This
 * happens only when the requested ID matches the member ID in the login cookie; otherwise a
 * bad-parameter alert is shown and the browser goes back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bll;
using Model;
using System.Xml;
using System.Xml.Xsl;

public partial class cn_member_personDetail : System.Web.UI.Page
{
    Bll.memPerson bll = new Bll.memPerson();
    Bll.function fun = new Bll.function();
    Model.memPerson mdl = new Model.memPerson();
    protected void Page_Load(object sender, EventArgs e)
    {
        Int64 id = 0;
        HttpCookie cookies = Bll.function.loginCookie(function.cookieName);
        if (Request.QueryString["id"] != null)
        {
            // Int64.Parse throws on a non-numeric id. A missing id or an id of 0 falls through to
            // the cookie's memId below.
            id = Int64.Parse(Request.QueryString["id"]);
        }
        if (id == 0)
        {
            if (cookies != null && cookies["memId"] != null)
            {
                id = Int64.Parse(cookies["memId"]);
            }

        }
        // Comparing against the cookie ties the page to the signed-in member. Example: ?id=5 with
        // cookie memId 5 is shown, while ?id=6 with memId 5 is refused.
        if (id != 0 && cookies != null && id.ToString() == cookies["memId"])
        {
            XmlReader xr = bll.detailXml(id);
            //交互传值部份开始
            XsltArgumentList arg = new XsltArgumentList();
            arg.AddParam("nav_home", "", Resources.front.nav_home);
            arg.AddParam("nav_cur", "", Resources.front.nav_mem_detail);
            xslParam xslPrm = new xslParam();
            xslPrm.xslPrm_public(arg);
            // The detail view reuses the edit-form labels together with the login box parameters.
            xslPrm.xslPrmMemP_Mod(arg);
            xslPrm.xslPrmMemP_login(arg);
            //交互传值后结束           
            fun.outPutHtml(xr, Server.MapPath(fun.xslPath + "memDetailP.xsl"), arg);
            xr.Close();
        }
        else fun.alertMsgBack(Resources.mngMemPerson.badParam);
    }
}
