/*
 * Lists all payment types and adds new ones. Page_Load binds the DataList only on the first
 * request. The button builds a Model.payType from the form boxes and the use checkbox, then passes
 * it to bll.add and reports whether a row was added.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_set_payType : System.Web.UI.Page
{
    Bll.payType bll = new Bll.payType();
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngPayType.aspx_title;
        if (!IsPostBack)
        {
            bindData();
        }
    }
    protected void bindData()
    {
        DataSet ds = bll.mng();//得到所有数据
        DataList1.DataSource = ds.Tables[0].DefaultView;//数据源到达ASP控件
        // The "id" column becomes the DataList's key, so each item can be found by its record id.
        DataList1.DataKeyField = "id";
        DataList1.DataBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.payType md = new Model.payType();
        // A blank name or account leaves that property unset, while key and code are always
        // copied.
        if (txtName.Text != "")
            md.name = txtName.Text;
        if (txtAccount.Text != "")
            md.account = txtAccount.Text;
        md.key = txtKey.Text;
        // The commission box must hold a number that decimal.Parse accepts, such as "0.6"; a blank
        // box throws here.
        md.commission = decimal.Parse(txtCommission.Text);
        md.code = txtCode.Text;
        md.use = chkUse.Checked;
        int n = bll.add(md);
        // bll.add returns a count, and any value above zero counts as success.
        if (n > 0)
            fun.alertMsg(Resources.mngPayType.add_ok, "payType.aspx");
        else fun.alertMsgBack(Resources.mngPayType.add_Err);
    }
}
