/*
 * Admin page that lists exchange rates, shows the default currency and adds new rates. On the
 * first load, DataList1 is filled from the first table of bll.mng, keyed on id. The label shows
 * the default rate's currency, or a no-default text when getDefault returns null. Button1_Click
 * builds a model from the form. On success its alert redirects back to this page, which rebinds
 * the list on that fresh load; on failure the alert goes back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;

public partial class manage_Product_exchangeRate : System.Web.UI.Page
{
    Bll.exchangeRate bll = new Bll.exchangeRate();
    Bll.function fun = new Bll.function();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.exchangeRate.aspx_title;
        if (!IsPostBack)
        {
            bindData();
            Model.exchangeRate rate = bll.getDefault();
            if (rate != null)
                lblDft.Text=rate.currency;
            else
                lblDft.Text = Resources.exchangeRate.noDefault;
        }
    }
    protected void bindData()
    {
        DataSet ds = bll.mng();
        DataList1.DataSource = ds.Tables[0].DefaultView;
        DataList1.DataKeyField = "id";
        DataList1.DataBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.exchangeRate addMdl = new Model.exchangeRate();
        if (txtName.Text != "")
            addMdl.currency=txtName.Text;
        if (txtRate.Text != "")
            addMdl.rate = decimal.Parse(txtRate.Text);
        addMdl.sign = txtSign.Text;
        int addRes = bll.add(addMdl);
        // Any positive value from add is treated as success.
        if (addRes > 0)
            fun.alertMsg(Resources.exchangeRate.add_ok, "exchangeRate.aspx");
        else
            fun.alertMsgBack(Resources.exchangeRate.add_Err);
    }
}
