/*
 * Member registration page. A first request renders the empty form with memRegistP.xsl, and a
 * postback validates and stores the new member. Validation stops at the first failure: mismatched
 * passwords first, then an email that is already registered. On success it writes a signed login
 * cookie holding the new member ID and email, then sends the browser to personDetail.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Xml.Xsl;
using Bll;
using Model;
using System.Xml;

public partial class cn_member_registP : System.Web.UI.Page
{
    private Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bll.config bll = new Bll.config();
            XmlReader xr = func.getNullXml();
            
            //交互传值部份开始
            XsltArgumentList arg = new XsltArgumentList();
            arg.AddParam("nav_home", "", Resources.front.nav_home);
            arg.AddParam("nav_cur", "", Resources.front.nav_mem_registP);
            arg.AddParam("nowYear", "", func.nowYear);
            xslParam xslPrm = new xslParam();
            xslPrm.xslPrm_public(arg);
            xslPrm.xslPrmMemP_reg(arg);
            xslPrm.xslPrmMemP_login(arg);
            //交互传值部份结束
            func.outPutHtml(xr, Server.MapPath(func.xslPath + "memRegistP.xsl"), arg);
            xr.Close();
        }
        else
        {
            Bll.memPerson bll = new Bll.memPerson();
            if (Request.Form["pwd"] != Request.Form["repwd"])
                func.alertMsgBack(Resources.front.memP_input_rePassAlert);
            else if (bll.exists(Request.Form["email"]))
                func.alertMsgBack(Resources.front.memP_input_email_exist);
            else
            {
                // The email is set separately from the shared field mapping because it is the
                // account name that exists checked above.
                Model.memPerson model = function.memPersonOf(Request.Form);
                model.email = Request.Form["email"];
                model.userPass = FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["pwd"], "MD5");
                // add returns the new member's ID; any value below 1 is treated as a failure.
                long addid = bll.add(model);
                if (addid >= 1)
                {
                    HttpCookie memId = new HttpCookie(function.cookieName);
                    // Valid for one day from now: a member registering at 10:00 keeps the cookie
                    // until 10:00 the next day.
                    memId.Expires = DateTime.Now + new TimeSpan(1, 0, 0, 0);
                    // personDetail.aspx passes this same cookie name to loginCookie and compares
                    // its memId, so the redirect finds the new member.
                    memId["memId"] = addid.ToString();
                    memId["account"] = model.email;
                    Bll.function.signCookie(memId);
                    Response.Cookies.Add(memId);
                    func.alertMsg(Resources.mngMemPerson.Add_OK, "personDetail.aspx");
                }
                else
                    func.alertMsgBack(Resources.mngMemPerson.Add_Err);
            }
        }
    }
}
