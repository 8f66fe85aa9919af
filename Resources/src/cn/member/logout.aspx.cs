using System;
using System.Web;

// The member box's logout: expires the member cookie, as manage/set/logout.aspx does for the admin.
public partial class cn_member_logout : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        HttpCookie cook = Request.Cookies[function.cookieName];
        if (cook != null)
        {
            cook.Value = null;
            cook.Expires = DateTime.Now + new TimeSpan(-1, 0, 0, 0);
            Response.Cookies.Add(cook);
        }
        fun.alertMsg(Resources.front.memP_logoutOk, "/");
    }
}
