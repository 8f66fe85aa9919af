/*
 * Edits one exchange-rate record picked by the id query value. The first request fills the
 * currency, rate and sign boxes from bll.getContent, and the button sends the edited values back
 * through bll.update. Both handlers read the same id from the query string, so the URL must keep
 * it across the postback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class manage_Product_exchangeRateMod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.exchangeRate bll = new Bll.exchangeRate();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["id"] != null)
            {
                Model.exchangeRate md = bll.getContent(int.Parse(Request.QueryString["id"]));
                txtName.Text = md.currency;
                txtRate.Text = md.rate.ToString();
                txtSign.Text=md.sign;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] != null)
        {
            Model.exchangeRate md = new Model.exchangeRate();
            md.id = int.Parse(Request.QueryString["id"]);
            // A blank name or rate leaves that property unset on the new model, while sign is
            // always copied, even when blank.
            if (txtName.Text != "")
                md.currency = txtName.Text;
            if (txtRate.Text != "")
                md.rate = decimal.Parse(txtRate.Text);
            md.sign = txtSign.Text;
            string result = bll.update(md);
            // bll.update reports success as the string "1"; any other string is shown as the
            // message.
            if (result == "1")
                fun.alertMsg(Resources.exchangeRate.update_ok, "exchangeRate.aspx");
            else
                fun.alertMsgBack(result);
        }
    }
}
