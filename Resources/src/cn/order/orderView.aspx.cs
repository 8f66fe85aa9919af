/*
 * Renders one order's detail through orderDetail.xsl on the first request, provided any login
 * cookie is present; a postback renders nothing. The order id comes from the orderid query value
 * and goes both to getXmlDetail and to the XSLT as orderId. Without the cookie, the visitor is
 * sent to the configured login URL.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bll;

public partial class cn_order_orderView : System.Web.UI.Page
{
    Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            xslParam param = new xslParam();
            Order order = new Order();
            HttpCookie cookie = Bll.function.loginCookie(function.cookieName);
            if (cookie != null)
            {
                // An absent orderid leaves the id empty, and the empty string is passed on
                // unchanged.
                string orderId = "";
                if (Request.QueryString["orderid"] != null)
                    orderId = Request.QueryString["orderid"];
                XmlReader rd = order.getXmlDetail(orderId);
                
                // The parameters here are label texts from the front resources plus the order id;
                // the XSLT reads them by name.
                XsltArgumentList arg = new XsltArgumentList();
                arg.AddParam("nav_home", "", Resources.front.nav_home);
                arg.AddParam("nav_cur", "", Resources.front.nav_orderDetail);
                arg.AddParam("orderId", "", orderId);
                arg.AddParam("orderIdTxt", "", Resources.front.order_orderid);
                arg.AddParam("orderMoney", "", Resources.front.order_price);
                arg.AddParam("orderPay", "", Resources.front.order_step2);
                arg.AddParam("orderDate", "", Resources.front.order_date);
                arg.AddParam("orderState", "", Resources.front.order_state);
                arg.AddParam("orderView", "", Resources.front.order_view);
                arg.AddParam("orderDel", "", Resources.front.order_del);
                arg.AddParam("orderDelAlt", "", Resources.front.order_delAlert);

                // The member-panel helpers add their own parameters to the same list.
                // XsltArgumentList refuses duplicates, so names added here must not repeat theirs.
                param.xslPrmMemP_Mod(arg);
                param.xslPrmMemP_login(arg);
                arg.AddParam("step1", "", Resources.front.order_step1);
                arg.AddParam("step2", "", Resources.front.order_step2);
                // step3 and orderState1 both carry the order_state text.
                arg.AddParam("step3", "", Resources.front.order_state);
                arg.AddParam("step4", "", Resources.front.ProMsg);
                arg.AddParam("payType", "", Resources.front.order_pay);
                arg.AddParam("orderState1", "", Resources.front.order_state);
                arg.AddParam("mobil", "", Resources.front.order_mobile);
                arg.AddParam("ProAll", "", Resources.front.proAll);
                //output
                func.outPutHtml(rd, Server.MapPath(func.xslPath + "orderDetail.xsl"), arg);
                // The reader is closed only after outPutHtml has consumed it.
                rd.Close();
            }
            else
                func.alertMsg(Resources.front.memP_loginErr,ConfigurationManager.AppSettings["LoginUrl"].ToString());
        }
    }
}
