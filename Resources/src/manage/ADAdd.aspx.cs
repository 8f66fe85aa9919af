/*
 * Edits the single content record 46 as a block of text. The first load fills the editor from that
 * record. The button writes the editor text back and calls buildADXml when the update reports
 * success.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_ADAdd : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.contentPage bll = new Bll.contentPage();
    Model.contentPage mdl = new Model.contentPage();
    Rules.global glb = new Rules.global();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Master.Page.Header.Title = Resources.mngPages.aspxAddTitle;
            mdl = bll.getContent(46);
            content.Text = mdl.content;
        }
    }
    /// <summary>
    /// mdl is a new object on each postback, because the page instance does not survive between
    /// requests, so every field is set here. The editor text goes to both content and summary.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        mdl.title = "";
        mdl.content = content.Text;
        mdl.summary = content.Text;
        mdl.isLink = false;
        mdl.linkUrl = "";
        mdl.pId = 1000;
        mdl.state = true;
        mdl.addTime = DateTime.Now;

        mdl.seoTitle = "";
        mdl.seoKeywords = "";
        mdl.seoDescription = "";
        mdl.id = 46;
        mdl.icoPath = "";

        int state = bll.update(mdl);
        // Only a result of exactly 1 counts as success; any other count shows the failure message
        // and skips buildADXml.
        if (state == 1)
        {
            bll.buildADXml();
            fun.alertMsg("更新成功.", "ADAdd.aspx");
        }
        else
            fun.alertMsgBack("更新失败.");
    }
}
