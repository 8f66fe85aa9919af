/*
 * Sets the page title on load. On the login button it checks the posted account and password
 * against the member store, then issues the cookie that other pages read through loginCookie under
 * the same cookieName.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Bll;

public partial class cn_products_login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        head1.Title = Resources.front.memP_loginTitle;
    }
    protected void bnt_login_Click(object sender, EventArgs e)
    {
        // Both form fields must be posted; calling ToString on a missing one throws.
        string account = Request.Form["account"].ToString();
        string pwd = Request.Form["pwd"].ToString();
        memPerson bllObj = new memPerson();
        Model.memPerson mdlObj = new Model.memPerson();
        Bll.function fun = new Bll.function();
        // The password is compared as its MD5 hex digest, so the store must hold digests in the
        // same format.
        pwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(pwd, "MD5");

            long result = bllObj.login(account, pwd);
            // A positive result is the member id, which is written into the cookie; zero or less
            // means the login failed.
            if (result > 0)
            {

                HttpCookie memId = new HttpCookie(function.cookieName);
                // The cookie lasts one day from now.
                memId.Expires = DateTime.Now + new TimeSpan(1, 0, 0, 0);
                memId["memId"] = result.ToString();
                memId["account"] = account;
                // signCookie is called after memId and account are set and before the cookie is
                // added to the response.
                Bll.function.signCookie(memId);
                Response.Cookies.Add(memId);
                fun.alertMsg(Resources.front.memP_loginOk, "checkOut.aspx");
            }
            else
                fun.alertMsgBack(Resources.front.memP_loginErr);
        
    }
}
