/*
 * Lists products in Grid_Product, paged by PageControlDigital2_1. The list is filtered by the
 * keyword in txtKey and by a "tz_" column chosen in DropDownList1. Rows can be deleted one at a
 * time through the grid. Products can also be changed in bulk: ddlFunc picks the action and the
 * chosen ids come from the posted chkOne checkboxes. After a delete or a bulk action,
 * ProductClass.buildIndexProXml is called to regenerate its output.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using Bll;
public class manage_Product_ProductList : System.Web.UI.Page
{
    protected Label lbl_title;
    protected HtmlInputButton button4;
    protected Label lblTit;
    protected TextBox txtKey;
    protected Button Button1;
    protected DropDownList DropDownList1;
    protected Label Label1;
    protected DropDownList ddlFunc;
    protected Button btnNoIndex;
    protected GridView Grid_Product;
    protected System.Web.UI.WebControlsEx.PageControlDigital2 PageControlDigital2_1;
    protected UpdatePanel UpdatePanel1;

    public Bll.function fun = new Bll.function();
    Productlist bll = new Productlist();
    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Header.Title = Resources.mngProductClass.Z_Product_List;
        // Selects the keyword text on mouse-over. The script looks up the hard-coded client id, so
        // it only works while the textbox renders with exactly that id.
        txtKey.Attributes.Add("onmouseover", "document.getElementById('ctl00_ContentPlaceHolder1_txtKey').select()");
        if (!IsPostBack)
        {
            // Runs before bindDdlFunc fills DropDownList1. At that point SelectedValue is an empty
            // string, so the first load applies no type filter.
            BindProductList(1);
            bindDdlFunc();
        }
    }
    protected void PageControlDigital2_1_AjaxChangedPage(object sender, System.EventArgs e)
    {
        BindProductList(PageControlDigital2_1.NewPageIndex);
    }

    /// <summary>
    /// 绑定父级功能
    /// </summary>
    protected void bindDdlFunc()
    {
        ListItem objName = new ListItem();

        // Only two entries are added here: the placeholder with value "0" and "del".
        objName.Text = Resources.mngProductClass.product_func;
        objName.Value = "0";
        ddlFunc.Items.Add(objName);
        objName = new ListItem();
        objName.Text = Resources.mngProductClass.Delete;
        objName.Value = "del";
        ddlFunc.Items.Add(objName);

        DropDownList1.DataSource = sky.Return_DataSet("PROC_PRO_SELECT_TZFL");
        DropDownList1.DataTextField = "name";
        DropDownList1.DataValueField = "value";
        DropDownList1.DataBind();
        // The "all products" entry at index 0 has an empty value, which BindProductList turns into
        // an empty Type.
        DropDownList1.Items.Insert(0, new ListItem("全部产品", ""));
      
    }
    /// <summary>
    /// 绑定产品数据
    /// </summary>
    private void BindProductList(int newpage)
    {
        int totalcount = 0;
        Db_ProductSch schmodel = new Db_ProductSch();
        schmodel.catalogId = 0;
        schmodel.feature = "0";
        schmodel.key = txtKey.Text;
        // The resource placeholder text in the box counts as no keyword.
        if (schmodel.key == Resources.mngProductClass.proList_sch_key) schmodel.key = "";

        if (DropDownList1.SelectedValue.Length != 0)
        {
            // Builds a column name in the same "tz_" pattern that ProductEdit uses; for example,
            // selected value "3" gives Type "tz_3".
            schmodel.Type = "tz_" + DropDownList1.SelectedValue;
        }
        else { schmodel.Type = ""; }

        Grid_Product.DataSource = Productlist.Productlists(newpage, PageControlDigital2_1.PageSize, schmodel, out totalcount);
        Grid_Product.DataBind();
        // The pager UI is only reset when the list restarts at page 1, as after a new search or
        // filter; the record count is refreshed on every bind.
        if (newpage == 1) PageControlDigital2_1.ResetUI(newpage, totalcount);
        PageControlDigital2_1.RecordCount = totalcount;
    }
    protected void Grid_Product_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        Db_Product obj = new Db_Product();
        GridViewRow gvr = Grid_Product.Rows[e.RowIndex];       
        // The product id is read from the lblid label in the row template; int.Parse throws if
        // that text is not numeric.
        obj.ID = int.Parse(((Label)gvr.FindControl("lblid")).Text);
        Productlist.ProductDel(obj);
        // Rebinds at the current pager index, then regenerates the XML so it no longer includes
        // the deleted product.
        BindProductList(PageControlDigital2_1.CurrentPageIndex);
        ProductClass pcASS = new ProductClass();
        pcASS.buildIndexProXml();
       
    }
    protected void Grid_Product_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Cell 7 is taken to hold the delete control; if the confirm dialog returns false, the
            // click and its postback are cancelled.
            e.Row.Cells[7].Attributes.Add("onclick", string.Format("return confirm('{0} ?(Y/N)');", Resources.mngProductClass.Z_Product_Delinfo));//加上删除确认代码
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        BindProductList(1);
    }
    /// <summary>
    /// 快捷功能键响应
    /// </summary>
    protected void btnNoIndex_Click(object sender, EventArgs e)
    {
        string state = ddlFunc.SelectedValue;
        // Checkboxes that share the name chkOne post their checked values joined by commas, for
        // example "3,7,9". When none is checked the field is absent, so the method alerts and
        // returns.
        string ItemIDlist = Request.Form["chkOne"];
        if (ItemIDlist == null) { fun.alertMsgBack(Resources._public.paramErr); return; }
        string fieldName = "0";
        short SetVlue = 0;
        string proc = "";
        // Every recognised action uses spProductFunc. "del" leaves fieldName "0" and SetVlue 0,
        // the lock and index pairs set the flag column to 1 or 0, and any other value leaves proc
        // empty.
        switch (state)
        {

            case "del":
                proc = "spProductFunc";
                break;
            case "lock":
                proc = "spProductFunc";
                fieldName = "aProisLock";
                SetVlue = 1;
                break;
            case "noLock":
                proc = "spProductFunc";
                fieldName = "aProisLock";
                SetVlue = 0;
                break;
            case "index":
                proc = "spProductFunc";
                fieldName = "aProisIndex";
                SetVlue = 1;
                break;
            case "noIndex":
                proc = "spProductFunc";
                fieldName = "aProisIndex";
                SetVlue = 0;
                break;
            default:
                break;
        }
        try
        {
            string hh = bll.ProductFunc(SetVlue, fieldName, ItemIDlist, proc);
            ProductClass pcASS = new ProductClass();
            pcASS.buildIndexProXml();
            // Shows the success alert and sends the browser back to ProductList.aspx.
            fun.alertMsg("操作成功!", "ProductList.aspx");
        }
        catch (Exception ex)
        {
            fun.alertMsgBack(ex.Message);
        }

    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindProductList(1);
    }
}
