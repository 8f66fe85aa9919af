/*
 * Admin page that lists carriage charges by area and adds new entries. On the first load,
 * DataList1 is filled from the first table of bll.mng, keyed on id. The add button builds a model
 * from the form and passes it to bll.add. A positive result alerts and reloads this page so the
 * list shows the new entry; any other result alerts and goes back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_set_carriage : System.Web.UI.Page
{
    Bll.carriage bll = new Bll.carriage();
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngCarriage.aspx_title;
        if (!IsPostBack)
        {
            bindData();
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
        Model.carriage addMdl = new Model.carriage();
        if (txtArea.Text != "")
            addMdl.area = txtArea.Text;
        if (txtMoney.Text != "")
            addMdl.money = decimal.Parse(txtMoney.Text);
        addMdl.remark = txtRemark.Text;
        int addRes = bll.add(addMdl);
        if (addRes > 0)
            fun.alertMsg(Resources.mngCarriage.add_ok, "carriage.aspx");
        else
            fun.alertMsgBack(Resources.mngCarriage.add_Err);
    }
}
