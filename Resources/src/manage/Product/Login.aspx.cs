/*
 * Signs a member in by email and password. The password is turned into an MD5 hex string before
 * Bll.login.logins compares it, so stored passwords must be in that form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SqlServerTask;
using Model;
using Bll;

public partial class manage_Product_Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
 
    }
    protected void bnt_login_Click(object sender, EventArgs e)
    {
        web_memPerson mem = new web_memPerson();
        mem.email = this.txt_user.Text;
        mem.userPass = FormsAuthentication.HashPasswordForStoringInConfigFile(this.txt_pass.Text,"MD5");

        // On success a non-persistent forms-authentication cookie is set, which ends with the
        // browser session, and the user goes to the checkout page.
        if (Bll.login.logins(mem))
        {
            //登录成功时跳转到购物车页面
            FormsAuthentication.SetAuthCookie(txt_user.Text, false);
            Response.Redirect("Checkout.aspx");
        }
        else
            this.lbl_state.Text = Resources.front.memP_loginErr;
    }
}
