using System;
using System.Web;

// The member box's currency choice (shown to a signed-in member): kept in the cookie's currencyId (read by xslParam) and saved.
public partial class cn_member_currency : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        int cId = int.Parse(Request.Form["currencyId"]);
        HttpCookie cook = Bll.function.loginCookie(function.cookieName);
        cook["currencyId"] = cId.ToString();
        cook.Expires = DateTime.Now + new TimeSpan(1, 0, 0, 0);
        Response.Cookies.Add(cook);
        if (cook["memId"] != null && new Bll.memPerson().updateCurrency(long.Parse(cook["memId"]), cId) == 0)
            fun.alertMsgBack(Resources.mngMemPerson.currencySet_err);
        else
            fun.alertMsg(Resources.mngMemPerson.currencySet_ok, Request.UrlReferrer + "");
    }
}
