/*
 * Handles three cases in one load. Without a login cookie the visitor goes to the configured login
 * URL; a del query deletes one order; otherwise the member's orders are rendered through
 * orderList.xsl. The account stored in the login cookie identifies the member both for the
 * ownership check and for the list query.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using Bll;

// The member box's "my orders": the signed-in member's orders; ?del= removes one of his own.
public partial class cn_order_orderList : System.Web.UI.Page
{
    Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        HttpCookie cookie = Bll.function.loginCookie(function.cookieName);
        // The LoginUrl app setting must exist, because ToString is called on it directly.
        if (cookie == null || cookie["account"] == null)
            func.alertMsg(Resources.front.memP_loginErr, ConfigurationManager.AppSettings["LoginUrl"].ToString());
        else if (Request.QueryString["del"] != null)
        {
            Model.Db_Orders mdl = new Model.Db_Orders();
            mdl.aOrderID = Request.QueryString["del"];
            DataTable dt = Order.Orderview(mdl);
            // Del runs only after the order is found and its aemail equals the cookie account. A
            // missing order, another member's order and a failed delete all get the same badParam
            // message.
            if (dt.Rows.Count > 0 && dt.Rows[0]["aemail"].ToString() == cookie["account"] && Order.Del(mdl))
                func.alertMsg(Resources.front.order_delSuccess, "orderList.aspx");
            else
                func.alertMsgBack(Resources.mngMemPerson.badParam);
        }
        else
        {
            // Lists only the orders of the cookie account. The reader is passed to outPutHtml and
            // closed after rendering.
            XmlReader rd = new Order().getXmlList(cookie["account"]);
            XsltArgumentList arg = new XsltArgumentList();
            arg.AddParam("nav_home", "", Resources.front.nav_home);
            arg.AddParam("nav_cur", "", Resources.front.nav_orderList);
            arg.AddParam("orderIdTxt", "", Resources.front.order_orderid);
            arg.AddParam("orderDate", "", Resources.front.order_date);
            arg.AddParam("orderMoney", "", Resources.front.order_price);
            arg.AddParam("orderState", "", Resources.front.order_state);
            arg.AddParam("orderView", "", Resources.front.order_view);
            arg.AddParam("orderDel", "", Resources.front.order_del);
            arg.AddParam("orderDelAlt", "", Resources.front.order_delAlert);
            // The shared helpers add their own parameters to the same list. XsltArgumentList
            // rejects a second parameter with the same name, so they must not reuse names added
            // above.
            xslParam param = new xslParam();
            param.xslPrm_public(arg);
            param.xslPrmMemP_login(arg);
            func.outPutHtml(rd, Server.MapPath(func.xslPath + "orderList.xsl"), arg);
            rd.Close();
        }
    }
}
