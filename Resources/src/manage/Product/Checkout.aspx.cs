/*
 * Checks out the signed-in buyer's profile shopping cart in steps. The first load fills the
 * payment choices from an XML file. One step copies the typed delivery details into confirmation
 * labels. The last step writes an order header and then one line per cart item, before showing the
 * order number and emptying the cart.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using Model;
using Bll;

public partial class manage_Product_Checkout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            {
            // The wizard is bound only when the cart has items. An empty cart sends the buyer back
            // to the page they came from (the cart when there is none).
            if (Profile.ShoppingCart.CartItem.Count != 0)
            {
                BindPaystyle();
            }
            else
            {
                Response.Redirect(Request.UrlReferrer == null ? "Cart.aspx" : Request.UrlReferrer.ToString());
            }
           
        }
         // Set on every request, postbacks included, so the return button always sends the parent
         // window to the new-products list.
         bnt_return.OnClientClick = "parent.location.href='/products/ProductList.aspx?typ=new'";

    }
    /// <summary>
    /// Fills the delivery fields from the first row that Order.ViewUser returns for the login name,
    /// so it needs at least one row.
    /// </summary>
    private void BindUser()
    {
        web_memPerson web_memPerson = new web_memPerson();
        web_memPerson.email = this.Page.User.Identity.Name;
        DataTable dt = Order.ViewUser(web_memPerson);
        txt_name.Text = dt.Rows[0]["truename"].ToString();
        txt_addr.Text = dt.Rows[0]["address"].ToString();
        txt_post.Text = dt.Rows[0]["zipcode"].ToString();
        txt_email.Text = dt.Rows[0]["email"].ToString();
        txt_tel.Text = dt.Rows[0]["tel"].ToString();
        txt_mobile.Text = dt.Rows[0]["mobil"].ToString();
       txt_sheng.Text = dt.Rows[0]["province"].ToString();
        txt_city.Text = dt.Rows[0]["city"].ToString();
    }

    protected void LinkButton4_Click(object sender, EventArgs e)
    {
        Db_Orders m = new Db_Orders();
        Db_LineItem item = new Db_LineItem();
        m.aConsignee = txt_name.Text;
        m.aEmail = this.Page.User.Identity.Name;
        m.aAddress = txt_addr.Text;
        m.asheng = txt_sheng.Text;
        m.acity = txt_city.Text;
        m.aPostCode = txt_post.Text;
        m.aTelPhone = txt_tel.Text;
        m.aMobile = txt_mobile.Text;
        // For a list control, Text is the selected value, taken from the XML value attribute, so
        // it must parse as an integer.
        m.aPay = int.Parse(Radiopay.Text);
        m.aTotalPrice = Profile.ShoppingCart.TotalPrice;
        m.aOrderID = Order.OrderID();
        if (Bll.Order.Add(m))
        {
            foreach (CartItem itm in Profile.ShoppingCart._CartItem.Values)
            {
                item.aOrderID = m.aOrderID;
                item.aProductID = itm.aProductID;
                item.aPrice = itm.aPrice;
                item.aQuantity = itm.aQuantity;
                // A failed line insert deletes the order header and returns before the number is
                // shown or the cart is cleared. One Db_LineItem object is refilled for every line.
                if (!Bll.Order.Add(item)) { Bll.Order.Del(m); return; }
            }
            lbl_orderid.Text = m.aOrderID;
            Profile.ShoppingCart.ClearCart();

        }
        else
        { }
    }
    private void BindPaystyle()
    {
        XmlDocument main_doc = new XmlDocument();

        main_doc.Load(HttpContext.Current.Server.MapPath("/xml/orderSet.xml"));
        XmlNodeList Nodes = main_doc.SelectNodes("//pay");
    
        foreach (XmlNode node1 in Nodes)
        {
            Radiopay.Items.Add(new ListItem(node1.Attributes["text"].Value, node1.Attributes["value"].Value));

        }
        // Each pay element becomes a choice showing its text attribute. Value 1 is preselected and
        // must exist, since FindByValue returns null otherwise.
        Radiopay.Items.FindByValue("1").Selected = true;

    }
    protected void StartNextButton_Click(object sender, EventArgs e)
    {

    }
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        lbl_name.Text = txt_name.Text;
        lbl_addr.Text = txt_addr.Text;
        lbl_sheng.Text = txt_sheng.Text;
        lbl_city.Text = txt_city.Text;
        lbl_post.Text = txt_post.Text;
        lbl_tel.Text = txt_tel.Text;
        lbl_mobile.Text = txt_mobile.Text;
        // The email shown is the login name, the same value the order stores, not txt_email.
        lbl_email.Text = this.Page.User.Identity.Name;
        lbl_pay.Text = Radiopay.SelectedItem.Text;
    }
}
