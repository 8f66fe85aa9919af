/*
 * Runs the front checkout for a signed-in member with a non-empty cart. The first load fills the
 * payment choices and copies the member's stored contact details into the text boxes. LinkButton2
 * copies those boxes onto the confirmation labels. LinkButton4 writes the order, then one line
 * item per cart entry, and then clears the cart. Throughout, the member is identified by the
 * account value of the login cookie.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Bll;
using Model;
using SqlServerTask;

public partial class cn_products_checkOut : System.Web.UI.Page
{
     protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!IsPostBack)
        {
            HttpCookie user = Bll.function.loginCookie(function.cookieName);
            // Response.Redirect ends the response here, so a visitor who is not signed in never
            // reaches the cart check.
            if (user == null)
                Response.Redirect("login.aspx");
            if (Profile.ShoppingCart.CartItem.Count != 0)//如果购物车有商品
            {
                BindPaystyle();
                BindUser();
            }
            else
            {
                Response.Redirect("cart.aspx");
            }
        }
        // This runs on every request, postbacks included, so the head title is set each time.
        head1.Title = Resources.mngOrder.checkOutCenter;
    }


    private void BindUser()
    {
            web_memPerson Query = new web_memPerson();//Query
            HttpCookie user = Bll.function.loginCookie(function.cookieName);
            if (user != null)
            {
                Query.email = user["account"].ToString();

                DataTable dt = Bll.Order.ViewUser(Query);//接收返回的参数
                // Expects at least one row for the account. With none, Rows[0] throws.
                txt_name.Text = dt.Rows[0]["truename"].ToString();
                txt_addr.Text = dt.Rows[0]["address"].ToString();
                txt_post.Text = dt.Rows[0]["zipcode"].ToString();
                txt_email.Text = dt.Rows[0]["email"].ToString();
                txt_tel.Text = dt.Rows[0]["tel"].ToString();
                txt_mobile.Text = dt.Rows[0]["mobil"].ToString();
                txt_sheng.Text = dt.Rows[0]["province"].ToString();
                txt_city.Text = dt.Rows[0]["city"].ToString();
            }
       
    }

    protected void LinkButton4_Click(object sender, EventArgs e)//提交保存订单信息
    {
        Db_Orders Query = new Db_Orders();//声明Query参数
        Db_LineItem Query2 = new Db_LineItem();//声明Query参数
        HttpCookie user = Bll.function.loginCookie(function.cookieName);
        if (user != null)
            Query.aEmail = user["account"].ToString();
        Query.aConsignee = txt_name.Text;
        Query.aAddress = txt_addr.Text;
        Query.asheng = txt_sheng.Text;
        Query.acity = txt_city.Text;
        Query.aPostCode = txt_post.Text;
        Query.aTelPhone = txt_tel.Text;
        Query.aMobile = txt_mobile.Text;
        // Radiopay.Text is the selected item's value, one of "1" to "4" from BindPaystyle, so
        // Int32.Parse gets a number.
        Query.aPay =Int32.Parse(Radiopay.Text);
        Query.aTotalPrice =Profile.ShoppingCart.TotalPrice;
        // The order ID is fetched once and reused for every line item below.
        Query.aOrderID = Bll.Order.OrderID();

        //插入order表
        if (Bll.Order.Add(Query))
        {
            // Query2 is one object reused for every cart entry. Each pass overwrites all four
            // fields before passing it to Add.
            foreach (CartItem cart in Profile.ShoppingCart._CartItem.Values)
            {
                Query2.aOrderID = Query.aOrderID;
                Query2.aProductID = cart.aProductID;
                Query2.aPrice = cart.aPrice;
                Query2.aQuantity = cart.aQuantity;

                Bll.Order.Add(Query2);//插入lineitem表
            }
            lbl_orderid.Text = Query.aOrderID;
            // The cart is cleared only when the order row was added. Otherwise it stays as it was.
            Profile.ShoppingCart.ClearCart();//清空购物车

        }
        
    }


    private void BindPaystyle()
    {
        Radiopay.Items.Add(new ListItem(Resources.mngOrder.pay1, "1"));
        Radiopay.Items.Add(new ListItem(Resources.mngOrder.pay2, "2"));
        Radiopay.Items.Add(new ListItem(Resources.mngOrder.pay3, "3"));
        Radiopay.Items.Add(new ListItem(Resources.mngOrder.pay4, "4"));
        // Option "2" is selected by default, so a buyer who changes nothing pays with pay2.
        Radiopay.Items.FindByValue("2").Selected = true;
    }
    protected void StartNextButton_Click(object sender, EventArgs e)//控制按钮事件
    {
    }
    protected void LinkButton2_Click(object sender, EventArgs e)//把值放到确定页的label里
    {
        lbl_name.Text = txt_name.Text;
        lbl_addr.Text = txt_addr.Text;
        lbl_sheng.Text = txt_sheng.Text;
        lbl_city.Text = txt_city.Text;
        lbl_post.Text = txt_post.Text;
        lbl_tel.Text = txt_tel.Text;
        lbl_mobile.Text = txt_mobile.Text;

        HttpCookie user = Bll.function.loginCookie(function.cookieName);
        if (user != null)
            lbl_email.Text = user["account"].ToString();
        lbl_pay.Text = Radiopay.SelectedItem.Text;
    }
}
