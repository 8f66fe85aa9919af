/*
 * Shows the signed-in profile's shopping cart and lets the user add, re-quantify, remove or clear
 * items. A request carrying a product id adds that product in PreInit, then redirects to a clean
 * Cart.aspx. PreRender binds the cart on first load, and each postback handler rebinds after
 * changing Profile.ShoppingCart.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SqlServerTask;

public partial class manage_Product_Cart : System.Web.UI.Page
{
    /// <summary>
    /// Product id parsed from the "Pid" query string, read only by AddCart.
    /// </summary>
    private int ProductID;
    //在PreInit中执行AddCart,避免页面刷新时重复AddCart.
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string PId = Request.QueryString["Pid"];
            if (!string.IsNullOrEmpty(PId) && PId != "0")
            {
                // Passing true to Redirect ends the response here, so the add happens before any
                // other page event runs.
                ProductID = int.Parse(PId);
                AddCart();
                //得到信息后刷新自己,页面更简洁.
                Response.Redirect("Cart.aspx", true);
            }
        }
    }
    protected void Page_PreRender(object sender, EventArgs e)
    {
        // Postback handlers rebind themselves after changing the cart, so binding here only on
        // first load avoids binding twice.
        if (!IsPostBack)
        {
            BindShoppingCart();
        }
    }
    /// <summary>
    /// 显示购物车.
    /// </summary>
    private void BindShoppingCart()
    {
        Repeater1.DataSource = Profile.ShoppingCart.CartItem;
        Repeater1.DataBind();
        //得到footer模板控件
        System.Web.UI.WebControls.Label lbl = (System.Web.UI.WebControls.Label)Repeater1.Controls[Repeater1.Controls.Count - 1].FindControl("lbl_sumprice");
        lbl.Text = Profile.ShoppingCart.TotalPrice.ToString();
    }
    /// <summary>
    /// 得到产品基本信息添加到购物车.
    /// </summary>
    private void AddCart()
    {
        string strSql = string.Format("select id,apname,aprice from db_product where id={0}", ProductID);
        DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSql, "product").Tables[0];
        // An unknown product id leaves the cart unchanged.
        if (dt.Rows.Count == 0) return;
        int pid = int.Parse(dt.Rows[0]["id"].ToString());
        string name = dt.Rows[0]["apname"].ToString();
        decimal price;
        // A NULL price converts to an empty string and is stored as 0.
        if (string.IsNullOrEmpty(dt.Rows[0]["aprice"].ToString()))
        {
            price = 0;
        }
        else
        {
            price = decimal.Parse(dt.Rows[0]["aprice"].ToString());
        }
        string username = Profile.UserName;

        Profile.ShoppingCart.AddItem(pid, name, price, username);
        // The profile is saved right away so the added item persists across the redirect that
        // follows.
        Profile.Save();
    }
    //删除购物
    protected void Remove_Click(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.LinkButton btn = (System.Web.UI.WebControls.LinkButton)sender;
        // CommandArgument holds the integer key that Remove uses to find the cart item.
        int i = int.Parse(btn.CommandArgument);
        Profile.ShoppingCart.Remove(i);
        BindShoppingCart();
    }
    /// <summary>
    /// 更改数量.数量为0则删除.
    /// </summary>
    protected void Editnum_Click(object sender, EventArgs e)
    {
        int quantity = 0;
        foreach (RepeaterItem item in Repeater1.Items)
        {
            System.Web.UI.WebControls.LinkButton linkdel = (System.Web.UI.WebControls.LinkButton)item.FindControl("linkdel");
            System.Web.UI.WebControls.TextBox txtquantity = (System.Web.UI.WebControls.TextBox)item.FindControl("txtQuantity");
            // Rows whose text does not parse are skipped. For example, "3" sets that item to 3,
            // "0" or "-2" removes it, and "abc" leaves it unchanged.
            if (int.TryParse(WebUtility.WebUtility.InputText(txtquantity.Text, 10), out quantity))
            {
                if (quantity > 0)
                    Profile.ShoppingCart.EditItem(int.Parse(linkdel.CommandArgument), quantity);
                else
                    Profile.ShoppingCart.Remove(int.Parse(linkdel.CommandArgument));
            }
        }
        BindShoppingCart();
    }
    /// <summary>
    /// 清空购物车
    /// </summary>
    protected void DelCart_Click(object sender, EventArgs e)
    {
        Profile.ShoppingCart.ClearCart();
        BindShoppingCart();
    }
}
