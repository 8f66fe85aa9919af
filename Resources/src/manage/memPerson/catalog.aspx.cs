/*
 * Manages member levels. On first load, all levels from memLevel.mng are bound to DataList1, keyed
 * by id. The button adds a new level built from the text boxes and reports the outcome through
 * function's alert helpers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;

public partial class manage_memPerson_catalog : System.Web.UI.Page
{
    Bll.memLevel bll = new Bll.memLevel();
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.memLevel.aspx_title;
        if (!IsPostBack) bindData();
    }

    // 载入会员级别
    protected void bindData()
    {
        DataSet ds = bll.mng();
        DataList1.DataSource = ds.Tables[0].DefaultView;
        DataList1.DataKeyField = "id";
        DataList1.DataBind();
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.memLevel model = new Model.memLevel();
        // Empty boxes leave the model's defaults in place. Order or rate text that is not a number
        // makes short.Parse or decimal.Parse throw. type is always 0 here.
        if (txtName.Text != "") model.levelName = txtName.Text;
        if (txtOrder.Text != "") model.levelOrder = short.Parse(txtOrder.Text);
        if (txtRate.Text != "") model.rate = decimal.Parse(txtRate.Text);
        model.remark = txtRemark.Text;
        model.type = 0;

        // Only a positive returned id counts as success, which alerts and reloads catalog.aspx.
        int resId = bll.add(model);
        if (resId > 0) fun.alertMsg(Resources.memLevel.add_ok, "catalog.aspx");
        else fun.alertMsgBack(Resources.memLevel.add_Err);
    }
}
