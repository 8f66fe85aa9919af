/*
 * Edits one payment type picked by the id query value. The first request fills the name, account,
 * code, key, commission and use boxes from bll.getContent. The button rebuilds a Model.payType
 * with that same id and passes it to bll.update, which reports success as the string "1".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;

public partial class manage_set_payTypeMod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.payType bll = new Bll.payType();
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngPayType.aspx_modTitle;
        if (!IsPostBack)
        {
            // Without an id the boxes stay empty, and the button handler then does nothing.
            if (Request.QueryString["id"] != null)
            {
                Model.payType md = bll.getContent(int.Parse(Request.QueryString["id"]));
                txtName.Text = md.name;
                txtAccount.Text = md.account;
                txtCode.Text = md.code;
                txtKey.Text = md.key;
                // The commission is shown with decimal.ToString, so the save handler can parse the
                // same text back.
                txtCommission.Text = md.commission.ToString();
                chkUse.Checked = md.use;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] != null)
        {
            Model.payType md = new Model.payType();
            md.id = int.Parse(Request.QueryString["id"]);
            // A blank name or account leaves that property unset on the new model instead of
            // copying an empty string.
            if (txtName.Text != "")
                md.name = txtName.Text;
            if (txtAccount.Text != "")
                md.account = txtAccount.Text;
            md.key = txtKey.Text;
            // decimal.Parse throws on a blank or non-numeric commission, so nothing reaches
            // bll.update.
            md.commission = decimal.Parse(txtCommission.Text);
            md.code = txtCode.Text;
            md.use = chkUse.Checked;
            string result = bll.update(md);
            if (result == "1")
                fun.alertMsg(Resources.mngPayType.update_ok, "payType.aspx");
            else
                fun.alertMsgBack(result);
        }
    }
}
