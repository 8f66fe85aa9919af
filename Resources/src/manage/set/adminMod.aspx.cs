/*
 * Replaces the name and password of the administrator whose id is in the query string. Both boxes
 * must be filled. The password is hashed before Bll.admin.Mod saves the record, and the outcome is
 * reported through fun.alertMsg with a page to go to.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class manage_set_adminMod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.webSet.admin_mod_title;


    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Bll.admin bllRight = new Bll.admin();
        Model.admin mdlObj = new Model.admin();
        // The id comes only from the query string, so a request without it fails here, before
        // anything is saved.
        mdlObj.id = int.Parse(Request.QueryString["id"].ToString()); 
        if (txtAdminName.Text != "")
            mdlObj.adminName = txtAdminName.Text;
        else { fun.alertMsg(Resources.webSet.login_chk_name, "../system/adminMng.aspx"); return; }
        if (txtAdminPass.Text != "")
            mdlObj.adminPass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(txtAdminPass.Text, "MD5");
        else
        { fun.alertMsg(Resources.webSet.login_chk_pwd, "../system/adminMng.aspx"); return; }
        string result = bllRight.Mod(mdlObj);
        if (result == "1")
            fun.alertMsg(Resources.webSet.admin_mod_Ok, "../system/adminMng.aspx");
        else
            fun.alertMsg(result, "adminMod.aspx?id=" + mdlObj.id);
    }
}
