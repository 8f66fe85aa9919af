/*
 * Lets an administrator create a content page. The first load fills in today's date and the
 * category drop-down. The save button copies the form into a contentPage model, uploads an icon,
 * stores the record and rebuilds the menu XML when the store succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_pageAdd : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.contentPage bll = new Bll.contentPage();
    /// <summary>
    /// One model instance per request, filled in Button1_Click before it goes to bll.add.
    /// </summary>
    Model.contentPage mdl = new Model.contentPage();
    Rules.global glb = new Rules.global();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Master.Page.Header.Title = Resources.mngPages.aspxAddTitle;
            // The date is prefilled in the server's short date format, which DateTime.Parse in
            // Button1_Click reads back.
            txtAddTime.Text = System.DateTime.Now.ToShortDateString();
            fun.bindDdl(ddlPid, 1, 0, Resources.mngPages.catalog_Show, 0, "--");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        mdl.title = txtTitle.Text;
        mdl.content = content.Value;
        mdl.summary = txtSummary.Text;
        // rdoInput and rdoState must post "true" or "false" (any case), or bool.Parse throws.
        mdl.isLink = bool.Parse(Request.Form["rdoInput"].ToString());
        mdl.linkUrl = txtLink.Text;
        mdl.pId = int.Parse(ddlPid.SelectedValue);
        mdl.state = bool.Parse(Request.Form["rdoState"].ToString());
        mdl.addTime = System.DateTime.Parse(txtAddTime.Text);
        mdl.seoTitle = txtSeoTitle.Text;
        mdl.seoKeywords = txtSeoKey.Text;
        mdl.seoDescription = txtSeoDes.Text;
        // The icon upload runs before the record is stored, so it happens even when the add fails.
        mdl.icoPath = fun.upImage("pages");
        int resultCode = bll.add(mdl);
        // Only a result of 1 counts as success here, unlike the > 0 check on the link pages.
        if (resultCode == 1)
        {
            // The menu XML is rebuilt only after a successful add, so a failed insert leaves it
            // unchanged.
            bll.buildMenuXml();
            fun.alertMsg("添加成功.", "pageAdd.aspx");
        }
        else fun.alertMsgBack("添加失败.");
    }
}
