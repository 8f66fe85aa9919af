/*
 * Checks an admin name and password and, on success, issues the admin cookie that the side menu
 * checks for. Empty fields send the user back to login.aspx with a message. Otherwise the name and
 * the hashed password go to Bll.admin.login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bll;

public partial class manage_system_login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Head1.Title = Resources.webSet.login_title;
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.admin mdlObj = new Model.admin();
        Bll.function fun = new Bll.function();

        if (txtAdminName.Text != "")
            mdlObj.adminName = txtAdminName.Text;
        else
        {
            fun.alertMsg(Resources.webSet.login_chk_name, "login.aspx");
            return;
        }
        // The password is sent as its MD5 hex hash, so the stored value must be in the same form.
        if (txtAdminPass.Text != "")
            mdlObj.adminPass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtAdminPass.Text, "MD5");
        else
        {
            fun.alertMsg(Resources.webSet.login_chk_pwd, "login.aspx");
            return;
        }

        Bll.admin bllObj = new Bll.admin();
        int result = bllObj.login(mdlObj.adminName, mdlObj.adminPass);
        // login returns -1 for a failed sign-in; any other value is taken as the admin id.
        if (result == -1)
            fun.alertMsg(Resources.webSet.login_err, "login.aspx");
        else
        {
            HttpCookie adminId = new HttpCookie(function.cookieName);
            // The id goes under the mngId key, which the side menu and the logout page use. The
            // cookie passes through signCookie before it is added to the response.
            adminId["mngId"] = result.ToString();
            Bll.function.signCookie(adminId);
            Response.Cookies.Add(adminId);
            Response.Redirect("../Product/ProductList.aspx");
        }
    }
}
