/*
 * Member profile edit page. A first request renders the signed-in member's record with
 * memPsnMod.xsl, and a postback saves the posted form under the member ID from the login cookie.
 * With no login cookie, the first request alerts and sends the browser to the LoginUrl app
 * setting.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Xsl;
using System.Xml;
using Bll;
using Model;


public partial class cn_member_psnMod : System.Web.UI.Page
{
    private Bll.function func = new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip rendering and go straight to save, with the ID read again from the login
        // cookie.
        if (!IsPostBack)
        {
            Bll.memPerson bll = new Bll.memPerson();
            HttpCookie cookies = Bll.function.loginCookie(function.cookieName);
            if (cookies != null && cookies["memId"] != null)
            {
                XmlReader xr = bll.detailXml(Int64.Parse(cookies["memId"]));

                //交互传值部份开始
                XsltArgumentList arg = new XsltArgumentList();
                arg.AddParam("nav_home", "", Resources.front.nav_home);
                arg.AddParam("nav_cur", "", Resources.front.nav_mem_mod);
                arg.AddParam("nowYear", "", func.nowYear);
                xslParam xslPrm = new xslParam();
                xslPrm.xslPrm_public(arg);
                xslPrm.xslPrmMemP_Mod(arg);
                xslPrm.xslPrmMemP_login(arg);

                //交互传值部份结束
                func.outPutHtml(xr, Server.MapPath(func.xslPath + "memPsnMod.xsl"), arg);
                xr.Close();
            }
            else
            {
                func.alertMsg(Resources.mngMemPerson.badParam, System.Configuration.ConfigurationManager.AppSettings["LoginUrl"].ToString());
            }
        }
        else
            save(Int64.Parse(Bll.function.loginCookie(function.cookieName)["memId"]));
    }

    // The posted form: an empty password keeps the stored one; a mismatched repeat is refused.
    void save(long id)
    {
        if (Request.Form["pwd"] != Request.Form["repwd"])
        {
            func.alertMsgBack(Resources.front.memP_input_rePassAlert);
            return;
        }
        Bll.memPerson bll = new Bll.memPerson();
        // memPersonOf maps the fields shared with registration. Setting id afterwards overwrites
        // anything the mapping set, so the update always targets the cookie's member.
        Model.memPerson model = function.memPersonOf(Request.Form);
        model.id = id;
        model.userPass = "";
        // A new password is stored as the hex MD5 hash from HashPasswordForStoringInConfigFile,
        // the same form that registration uses.
        if (Request.Form["pwd"] != "") model.userPass = FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["pwd"], "MD5");
        // A result of 1 or more counts as saved and leads to personDetail.aspx.
        if (bll.update(model) >= 1)
            func.alertMsg(Resources.mngMemPerson.update_OK, "personDetail.aspx");
        else
            func.alertMsgBack(Resources.mngMemPerson.update_Err);
    }
}
