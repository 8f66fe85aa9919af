/*
 * Edits one member level, identified by the id query value. On first load, the level from
 * memLevel.getContent is copied into the text boxes. The button builds a model with the same id
 * and passes it to memLevel.update.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_memPerson_catalogMod : System.Web.UI.Page
{
    Bll.memLevel bll = new Bll.memLevel();
    Bll.function fun = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.memLevel.aspx_modTitle;

        if (!IsPostBack)
        {
            int id = 0;
            // Without an id in the query, 0 is used both for loading and for saving.
            if (Request.QueryString["id"] != null) id = int.Parse(Request.QueryString["id"]);

            Model.memLevel model = bll.getContent(id);

            txtName.Text = model.levelName;
            txtOrder.Text = model.levelOrder.ToString();
            txtRate.Text = model.rate.ToString();
            txtRemark.Text = model.remark;
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.memLevel model = new Model.memLevel();
        model.id = 0;
        if (Request.QueryString["id"] != null) model.id = int.Parse(Request.QueryString["id"]);

        if (txtName.Text != "") model.levelName = txtName.Text;
        // Empty boxes keep the model's defaults rather than clearing the stored values.
        // Non-numeric text makes Parse throw.
        if (txtOrder.Text != "") model.levelOrder = short.Parse(txtOrder.Text);
        if (txtRate.Text != "") model.rate = decimal.Parse(txtRate.Text);
        model.remark = txtRemark.Text;
        model.type = 0;

        // update reports success as the string "1", which redirects to catalog.aspx. Any other
        // string is passed to alertMsgBack as the message.
        String resStr = bll.update(model);
        if (resStr == "1") fun.alertMsg(Resources.memLevel.update_ok, "catalog.aspx");
        else fun.alertMsgBack(resStr);
    }

}
