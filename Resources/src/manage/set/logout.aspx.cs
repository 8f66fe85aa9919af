/*
 * Logs an administrator out by expiring the admin cookie, then shows a logout message that leads
 * to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_set_logout : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        HttpCookie cook = Request.Cookies[function.cookieName];
        if (cook != null)
        {

            // Clears the whole value and the mngId key, then dates the expiry one day back and
            // sends the cookie again so the browser drops it.
            cook.Value = null;
            cook["mngId"] = null;
            DateTime now = DateTime.Now;
            TimeSpan yesterday = new TimeSpan(-1, 0, 0, 0);
            cook.Expires = now + yesterday;
            Response.Cookies.Add(cook);
        }
        // Runs whether or not a cookie was found.
        fun.alertMsg(Resources.webSet.logout, "../system/login.aspx");
    }
}
