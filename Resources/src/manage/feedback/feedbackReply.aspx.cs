/*
 * Admin page for reading one feedback record and saving a reply and status. Bind fills labels from
 * Bll.feedback using the fdID query value, and buSave writes the reply fields back through
 * jons_bll.updateTable to web_feedback.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bll;
using Model;

public partial class manage_feedback_feedbackReply : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind();
        }
    }

    private void Bind()
    {
        Bll.feedback bll = new Bll.feedback();
        Model.feedback model = bll.getContent(Convert.ToInt64(Request.QueryString["fdID"]));

        // Fields are HTML-encoded because Label renders its text as raw markup.
        lblTitle.Text = HttpUtility.HtmlEncode(model.title);
        lblName.Text = HttpUtility.HtmlEncode(model.userName);
        lblEmail.Text = HttpUtility.HtmlEncode(model.email);
        lblDate.Text = model.addTime.ToString();
        lblTel.Text = HttpUtility.HtmlEncode(model.tel);
        // CRLF is swapped for <br/> after encoding, so the only markup in the content is these
        // line breaks.
        lblContent.Text = HttpUtility.HtmlEncode(model.content).Replace("\r\n","<br/>");
        // The stored state is converted to an integer string to match the radio list's item
        // values.
        RadioButtonList1.SelectedValue = Convert.ToInt32(model.state).ToString();
        txbReply.Text = model.reply;
        
    }

    protected void buSave_Click(object sender, EventArgs e)
    {
        Hashtable map_field_value = new Hashtable();
        // isReply is 1 only when the reply holds more than whitespace. The untrimmed text is still
        // what gets stored.
        if (txbReply.Text.Trim() != "")
        {
            map_field_value["isReply"] = 1;
        }
        else
        {
            map_field_value["isReply"] = 0;
        }
        map_field_value["Reply"]=txbReply.Text;
        map_field_value["repTime"]="getdate()";
        map_field_value["state"] =Convert.ToInt32(RadioButtonList1.SelectedValue);

        try
        {
            jons_bll.updateTable(map_field_value, "web_feedback", "id", Request.QueryString["fdID"]);
            // On success the browser is sent back to list.aspx. Any exception instead shows a
            // failure alert and keeps the page.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "location.href='list.aspx';", true);
        }
        catch
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "key", "alert('保存失败')", true);
        }
    }
}
