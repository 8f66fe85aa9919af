/*
 * Admin order grid. Bind_GridOrder loads one page of orders from Bll.Order and updates the pager;
 * the pager, delete and status handlers change data or the page and then rebind. Bulk actions walk
 * the grid rows, read each row's cks checkbox and lbl_orderid label, and apply Del or Edit to each
 * checked order. The status dropdown is filled from /xml/orderSet.xml on the first load.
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

public partial class manage_Order_OrderList : System.Web.UI.Page
{
    
    public Bll.function fun = new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind_GridOrder(1);
            BindState();
        }
    }
    /// <summary>
    /// Totalrecnum feeds the pager: ResetUI runs only when page 1 is bound, while RecordCount is
    /// refreshed on every bind.
    /// </summary>
    private void Bind_GridOrder(int newpage)
    {
        int Totalrecnum;
        Grid_order.DataSource = Bll.Order.Orderlist(newpage, PageControlDigital2_1.PageSize, out Totalrecnum);
        Grid_order.DataBind();
        if (newpage == 1)
            PageControlDigital2_1.ResetUI(newpage, Totalrecnum);
        PageControlDigital2_1.RecordCount = Totalrecnum;
    }

    protected void PageControlDigital2_1_AjaxChangedPage(object sender, EventArgs e)
    {
        Bind_GridOrder(PageControlDigital2_1.NewPageIndex);


    }
    protected void Grid_order_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string like_id = ((Label)e.Row.FindControl("lbl_orderid")).Text;
            // The row's color is kept in the page-global script variable currentcolor and restored
            // on mouseout.
            e.Row.Attributes.Add("onmouseover", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='f1f1f1',this.style.fontWeight='';");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=currentcolor,this.style.fontWeight='';");
        }




    }
    /// <summary>
    /// The order id comes from the row's label. The current page is rebound only when Del succeeds;
    /// otherwise the grid stays as it is.
    /// </summary>
    protected void Grid_order_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        Model.Db_Orders aa = new Model.Db_Orders();
        GridViewRow grdr = Grid_order.Rows[e.RowIndex];
        aa.aOrderID = ((Label)grdr.FindControl("lbl_orderid")).Text;
        if (Bll.Order.Del(aa))
        {
            Bind_GridOrder(PageControlDigital2_1.CurrentPageIndex);
        }
        else { }

    }
    /// <summary>
    /// Loads every order at once (page 1, size int.MaxValue) and filters the rows in memory; the
    /// pager is not updated. Single quotes are doubled so the keyword stays inside the RowFilter
    /// literal: O'1 becomes aOrderid like '%O''1%'.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)//搜索
    {
        int Totalrecnum;
        DataView dv = Bll.Order.Orderlist(1, int.MaxValue, out Totalrecnum).DefaultView;
        dv.RowFilter = "aOrderid like '%" + txt_keyword.Text.Replace("'", "''") + "%'"; ;
        Grid_order.DataSource = dv;
        Grid_order.DataBind();
    }
    protected void drop_state_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (drop_state.SelectedIndex == 0) return;//第一项“全部状态”不是状态
        Model.Db_Orders aa = new Model.Db_Orders();
        // The selected value must be an integer, as given in orderSet.xml. The same model object
        // is reused, and only aOrderID changes for each checked row.
        aa.aOrderState = int.Parse(drop_state.SelectedValue);
        for (int i = 0; i < Grid_order.Rows.Count; i++)
        {
            // Only the rows currently in the grid are visited.
            CheckBox cks = (CheckBox)Grid_order.Rows[i].Cells[0].Controls[0].FindControl("cks");
            if (cks.Checked)
            {
                Label lbl_orderid = (Label)Grid_order.Rows[i].Cells[1].Controls[0].FindControl("lbl_orderid");
                aa.aOrderID = lbl_orderid.Text;
                Bll.Order.Edit(aa);
            }



        }
        Bind_GridOrder(PageControlDigital2_1.CurrentPageIndex);
    }
    private void BindState()
    {
        // Items are appended, so this must run only once, which Page_Load ensures by calling it on
        // the first request only.
        drop_state.Items.Add(Resources.mngOrder.OrderState0);
        XmlDocument doc = new XmlDocument();
        doc.Load(HttpContext.Current.Server.MapPath("/xml/orderSet.xml"));
        XmlNodeList nodes = doc.SelectNodes("//state");
        foreach (XmlNode node in nodes)
        {
            // Each state node needs both a text and a value attribute; a missing one throws.
            drop_state.Items.Add(new ListItem(node.Attributes["text"].Value, node.Attributes["value"].Value));

        }


    }
    protected void bnt_del_Click(object sender, EventArgs e)
    {
        Model.Db_Orders aa = new Model.Db_Orders();
        for (int i = 0; i < Grid_order.Rows.Count; i++)
        {
            CheckBox cks = (CheckBox)Grid_order.Rows[i].Cells[0].Controls[0].FindControl("cks");
            if (cks.Checked)
            {
                Label lbl_orderid = (Label)Grid_order.Rows[i].Cells[1].Controls[0].FindControl("lbl_orderid");
                aa.aOrderID = lbl_orderid.Text;
                // The result of Del is ignored, and the grid is rebound after the loop either way.
                Bll.Order.Del(aa);
            }



        }
        Bind_GridOrder(PageControlDigital2_1.CurrentPageIndex);


    }
}
