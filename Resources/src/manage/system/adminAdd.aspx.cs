/*
 * Admin page that creates an administrator account from a name and a password. Both fields are
 * required: a blank one shows an alert and reloads this page without calling the business layer.
 * The password is passed on as its MD5 hash from FormsAuthentication. bllObj.add returns "1" when
 * the account is created, "0" when the name already exists, or any other string, which is shown as
 * the message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_system_adminAdd : System.Web.UI.Page
{
    Bll.function fun=new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.webSet.admin_btn_add;
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Bll.admin bllObj = new Bll.admin();
        Model.admin mdlObj = new Model.admin();

        if (txtAdminName.Text != "")
            mdlObj.adminName = txtAdminName.Text;
        else
        {
            fun.alertMsg(Resources.webSet.login_chk_name, "adminAdd.aspx");
            return;
        }
        if (txtAdminPass.Text != "")
            mdlObj.adminPass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtAdminPass.Text, "MD5");
        else
        {
            fun.alertMsg(Resources.webSet.login_chk_pwd, "adminAdd.aspx");
            return;
        }

        string result = bllObj.add(mdlObj);
        // Only success moves on to adminMng.aspx; every other result returns to this form.
        if (result == "1")
            fun.alertMsg(Resources.webSet.admin_add_ok, "adminMng.aspx");
        else if (result == "0")
            fun.alertMsg(Resources.webSet.adminExists, "adminAdd.aspx");
        else
            fun.alertMsg(result, "adminAdd.aspx");
    }
}
