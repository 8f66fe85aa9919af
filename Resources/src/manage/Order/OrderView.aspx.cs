/*
 * Shows one order to an administrator and lets them change its state and its total price. On first
 * load the order id comes from the Orderid query value. BindState fills the state list from an XML
 * file, and bindOrder fills the labels from the first row of Bll.Order.Orderview. The id is also
 * stored in hid_state because the OrderID field is empty on postbacks. The state button therefore
 * reads the id back from the hidden field, while the price button reads the query string again.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

public partial class manage_Order_OrderView : System.Web.UI.Page
{
    /// <summary>
    /// Set only on first load or after a successful state change. It is null on other postbacks,
    /// since each request builds a new page object.
    /// </summary>
    private string OrderID;
    private Bll.function fun = new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OrderID = Request.QueryString["Orderid"];
            BindState();
            bindOrder();
            
        }
    }
    private void bindOrder()
    {
        Model.Db_Orders aa = new Model.Db_Orders();
        aa.aOrderID = OrderID;
        DataTable dt = Bll.Order.Orderview(aa);
        lbl_orderid.Text = OrderID;
        // Assumes the lookup returns at least one row; an empty table makes Rows[0] throw.
        lbl_name.Text = Server.HtmlEncode(dt.Rows[0]["aConsignee"].ToString());
        lbl_addr.Text = Server.HtmlEncode(dt.Rows[0]["aaddress"].ToString());
        lbl_postcode.Text = Server.HtmlEncode(dt.Rows[0]["apostcode"].ToString());
        lbl_email.Text = Server.HtmlEncode(dt.Rows[0]["aemail"].ToString());
        lbl_tel.Text = Server.HtmlEncode(dt.Rows[0]["atelphone"].ToString());
        lbl_mobile.Text = Server.HtmlEncode(dt.Rows[0]["amobile"].ToString());
        lbl_state.Text =fun.getXmlSet(dt.Rows[0]["aorderstate"].ToString(), "state");
        TextBox1.Text = dt.Rows[0]["atotalprice"].ToString();
        hid_state.Value = OrderID;
        // Encoding runs before the line breaks become br tags, so the tags render as markup while
        // the stored text stays escaped.
        Label4.Text = Server.HtmlEncode(dt.Rows[0]["ProName"].ToString()).Replace("\r\n", "<br/>");
        Label5.Text = dt.Rows[0]["ProNumber"].ToString(); ;
        Label6.Text = Server.HtmlEncode(dt.Rows[0]["Remark"].ToString()).Replace("\r\n", "<br/>");
    }
    protected void bnt_state_Click(object sender, EventArgs e)
    {
        if (drop_state.SelectedIndex == 0) return;//第一项“全部状态”不是状态
        Model.Db_Orders aa = new Model.Db_Orders();
        aa.aOrderID = hid_state.Value;
        // Item values come from the value attributes in the state XML; a value that is not an
        // integer makes int.Parse throw.
        aa.aOrderState =int.Parse(drop_state.SelectedValue);
        if (Bll.Order.Edit(aa))
        {
            // Restores the id from the hidden field so bindOrder shows the new state. On failure
            // the page is left as it was.
            OrderID = hid_state.Value;
            bindOrder();
        }
        else { }

    }
    private void BindState()
    {
        // Added first so it sits at index 0, the index the state button ignores.
        drop_state.Items.Add(Resources.mngOrder.OrderState0);
        XmlDocument doc = new XmlDocument();
        doc.Load(HttpContext.Current.Server.MapPath("/xml/orderSet.xml"));
        XmlNodeList nodes = doc.SelectNodes("//state");
        foreach (XmlNode node in nodes)
        {
            // Each state element needs both a text and a value attribute; if one is missing, the
            // indexer returns null and .Value throws.
            drop_state.Items.Add(new ListItem(node.Attributes["text"].Value, node.Attributes["value"].Value));

        }


    }
    protected void btSet_Click(object sender, EventArgs e)
    {
        try
        {
            Hashtable listEdit = new Hashtable();
            listEdit["atotalprice"] = TextBox1.Text.Trim();
            // Updates only the atotalprice column of the db_orders row whose aorderid equals the
            // query value. The text is trimmed but not checked. The alert runs only when
            // updateTable returns true, and any exception is caught with no message shown.
            if (Bll.jons_bll.updateTable(listEdit, "db_orders", "aorderid", Request.QueryString["Orderid"]))
            ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "alert('总价格设置成功。');", true);
        }
        catch (Exception)
        {

        }
       
    }
}
