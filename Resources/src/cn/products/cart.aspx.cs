/*
 * Shows the visitor's shopping cart, which is kept in Profile.ShoppingCart, and lets them add,
 * remove, requantify or clear items. A first GET with a nonzero Pid looks that product up, adds it
 * to the cart, saves the profile and redirects to the bare cart.aspx, so refreshing the page does
 * not add the item again. Every other first request renders the cart in PreRender. Because
 * PreRender binds only when the request is not a postback, each postback handler changes the cart
 * and then calls BindShoppingCart itself.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using SqlServerTask;
using WebUtility;

public partial class cn_products_cart : System.Web.UI.Page
{
    /// <summary>
    /// Set from the Pid query value in Page_PreInit and read by AddCart; it holds a value for one
    /// request only.
    /// </summary>
    private int ProductID;

    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string id = Request.QueryString["Pid"];
            if (!string.IsNullOrEmpty(id) && id != "0")
            {
                // A non-numeric Pid makes Int32.Parse throw before anything is added to the cart.
                ProductID = Int32.Parse(id);
                AddCart();
                // Passing true ends the response here, so the title lines below run only when no
                // item is being added.
                Response.Redirect("cart.aspx", true);
            }
        }
        lbl_content.Text = Resources.front.cartTitle;
        head1.Title = Resources.front.cartTitle;
    }
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindShoppingCart();//购物车绑定
        }
    }
    private void BindShoppingCart()
    {
        if (Profile.ShoppingCart.CartItem.Count > 0)//如果购物车有商品

        {
            Repeater1.DataSource = Profile.ShoppingCart.CartItem;//绑定
            Repeater1.DataBind();
            // After DataBind the last control in the repeater is its footer, which holds the total
            // label.
            Label lbl_sumprice = (Label)Repeater1.Controls[Repeater1.Controls.Count - 1].FindControl("lbl_sumprice");
            lbl_sumprice.Text = Profile.ShoppingCart.TotalPrice.ToString();//价格统计
            tblNo.Visible = false;
            Label go = (Label)Repeater1.Controls[Repeater1.Controls.Count - 1].FindControl("lblCart_go");
        }

        else
        {
            tblNo.Visible = true;
            Repeater1.Visible = false;
        }
    }


    private void AddCart()//添加商品到购物车
    {
        string sqlstr = "select id,apname,aWPrice from db_product where id=@id";
        SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@id", ProductID) };
        DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sqlstr, "product", sqlParams).Tables[0];
        // The id is expected to match one product row; if nothing matches, the table is empty and
        // Rows[0] throws.
        int ID = Int32.Parse(dt.Rows[0]["id"].ToString());
        string Name = dt.Rows[0]["apname"].ToString();
        decimal Price;
        // A database null gives an empty string from ToString, so a missing price becomes 0
        // instead of failing decimal.Parse.
        if (string.IsNullOrEmpty(dt.Rows[0]["aWPrice"].ToString()))
            Price = 0;
        else
            Price = decimal.Parse(dt.Rows[0]["aWPrice"].ToString());
        string user = Profile.UserName;//根据用户是否登陆来设置用户名

        Profile.ShoppingCart.AddItem(ID, Name, Price, user);//将产品添加进购物车
        // Saving persists the changed cart, so the page reached by the redirect sees the new item.
        Profile.Save();//保存设置
    }


    protected void Remove_Click(object sender, EventArgs e)//删除购物车中的商品
    {

        LinkButton link = (LinkButton)sender;//取得当前按钮的值

        // Each row's delete button carries its product id in CommandArgument.
        int id = int.Parse(link.CommandArgument);//默认值为商品ID
        Profile.ShoppingCart.Remove(id);

        BindShoppingCart();//绑定


    }


    protected void Editnum_Click(object sender, EventArgs e)
    {
        int quantity = 0;

        foreach (RepeaterItem item in Repeater1.Items)//根据循环来取得值
        {
            LinkButton link = (LinkButton)item.FindControl("linkdel");//根据控件ID获取实例
            TextBox tb_quantity = (TextBox)item.FindControl("txtQuantity");//根据控件ID获取实例

            // Rows whose text does not parse as a whole number are left unchanged; a quantity of 0
            // or less removes the item, so typing 0 on the row for product 5 calls Remove(5).
            if (int.TryParse(WebUtility.WebUtility.InputText(tb_quantity.Text, 10), out quantity))//如果全部Parse成功，就执行
                if (quantity > 0)
                    Profile.ShoppingCart.EditItem(int.Parse(link.CommandArgument), quantity);
                else
                    Profile.ShoppingCart.Remove(int.Parse(link.CommandArgument));
        }
        BindShoppingCart();
    }

    protected void DelCart_Click(object sender, EventArgs e)
    {
        Profile.ShoppingCart.ClearCart();
        BindShoppingCart();
    }
}
