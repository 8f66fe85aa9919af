/*
 * Builds the admin side menu. Three catalog lists from getCatalogDt, fetched with 1, 2 and 4 as
 * the first argument, become link lists to the page, news and link managers. Each link carries the
 * row id, and each catalog name is HTML-encoded. Last, the login cookie is checked: with a mngId
 * value the tblMng table is shown, otherwise the user is sent to the login page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Xml.Xsl;

public partial class manage_left : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Bll.manageLeft bll = new Bll.manageLeft();
        DataTable dtP = bll.getCatalogDt(1, "web_catalog", 0);
        // Cleared first because the loop appends to the label text; each row adds one dd element.
        lbl1.Text = "";
        for (int i = 0; i < dtP.Rows.Count; i++)
        {
            lbl1.Text = lbl1.Text + "<dd><a class=\"b\" href='/manage/pages/pageMng.aspx?pId=" + dtP.Rows[i]["id"].ToString() + "'>" + HttpUtility.HtmlEncode(dtP.Rows[i]["catalogName"].ToString()) + "</a></dd>";
        }
        dtP.Dispose();

        DataTable dtN = bll.getCatalogDt(2, "web_catalog", 0);
        lbl2.Text = "";
        for (int i = 0; i < dtN.Rows.Count; i++)
        {
            lbl2.Text = lbl2.Text + "<dd><a class=\"b\" href='/manage/news/newsMng.aspx?pId=" + dtN.Rows[i]["id"].ToString() + "'>" + HttpUtility.HtmlEncode(dtN.Rows[i]["catalogName"].ToString()) + "</a></dd>";
        }
        dtN.Dispose();


        DataTable dtLink = bll.getCatalogDt(4, "web_catalog", 0);

        lbl3.Text = "";
        for (int i = 0; i < dtLink.Rows.Count; i++)
        {
            lbl3.Text = lbl3.Text + "<dd><a class=\"b\" href='/manage/link/mng.aspx?pId=" + dtLink.Rows[i]["id"].ToString() + "'>" + HttpUtility.HtmlEncode(dtLink.Rows[i]["catalogName"].ToString()) + "</a></dd>";
        }
        dtLink.Dispose();
        Bll.function fc = new Bll.function();
        HttpCookie userInfo = Bll.function.loginCookie(function.cookieName);
        // Both the cookie and its mngId value must exist. The menus are built either way, but
        // tblMng becomes visible only when both are present.
        if (userInfo != null && userInfo["mngId"] != null)
            tblMng.Visible = true;
        else
            fc.alertMsg(Resources.webSet.loginNo, "/manage/system/login.aspx");
    }
}
