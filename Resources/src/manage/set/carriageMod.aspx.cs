/*
 * Edit form for one carriage entry, chosen by the id query value. The first load fills the text
 * boxes from bll.getContent. On submit, the same id and the edited fields go to bll.update, which
 * returns the string "1" on success; any other string is shown to the user as the error message.
 * Without an id in the query string, submit only reports a parameter error.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_set_carriageMod : System.Web.UI.Page
{
    Bll.carriage bll = new Bll.carriage();
    Bll.function fun = new Bll.function();
    
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngCarriage.aspx_modTitle;
        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                Model.carriage carr = bll.getContent(int.Parse(Request.QueryString["id"]));
                txtArea.Text = carr.area;
                txtMoney.Text = carr.money.ToString();
                txtRemark.Text = carr.remark;
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.carriage modMdl = new Model.carriage();
        if (Request.QueryString["id"] != null)
        {
            // The id is read from the query string again instead of the form, so the update
            // targets the entry that was loaded.
            modMdl.id = int.Parse(Request.QueryString["id"]);
            if(txtArea.Text!="")
                modMdl.area=txtArea.Text;
            // A blank area or money box leaves the model's default value rather than the value
            // that was loaded.
            if(txtMoney.Text!="")
                modMdl.money=decimal.Parse(txtMoney.Text);
            modMdl.remark = txtRemark.Text;
            string modRes = bll.update(modMdl);
            if (modRes == "1")
                fun.alertMsg(Resources.mngCarriage.update_ok, "carriage.aspx");
            else
                fun.alertMsgBack(modRes);
        }
        else
            fun.alertMsgBack(Resources._public.paramErr);
    }
}
