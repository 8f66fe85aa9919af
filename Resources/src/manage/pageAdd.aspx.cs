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
    Model.contentPage mdl = new Model.contentPage();
    Rules.global glb = new Rules.global();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Master.Page.Header.Title = Resources.mngPages.aspxAddTitle;
            txtAddTime.Text = System.DateTime.Now.ToShortDateString();
            fun.bindDdl(ddlPid, 1, 0, Resources.mngPages.catalog_Show, 0, "--");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        mdl.title = txtTitle.Text.ToString();
        mdl.content = content.Value.ToString();
        mdl.summary = txtSummary.Text.ToString();
        // rdoInput and rdoState must post "true" or "false" (any case), or bool.Parse throws.
        mdl.isLink = bool.Parse(Request.Form["rdoInput"].ToString());
        mdl.linkUrl = txtLink.Text.ToString();
        mdl.pId = int.Parse(ddlPid.SelectedValue.ToString());
        mdl.state = bool.Parse(Request.Form["rdoState"].ToString());
        mdl.addTime = System.DateTime.Parse(txtAddTime.Text.ToString());
        mdl.seoTitle = txtSeoTitle.Text.ToString();
        mdl.seoKeywords = txtSeoKey.Text.ToString();
        mdl.seoDescription = txtSeoDes.Text.ToString();
        mdl.icoPath = fun.upImage("pages");
        int resultCode = bll.add(mdl);
        // Only a result of 1 counts as success here, unlike the > 0 check on the link pages.
        if (resultCode == 1)
        {
            // The menu is rebuilt only after a successful add, so it lists the new page.
            bll.buildMenuXml();
            fun.alertMsg("添加成功.", "pageAdd.aspx");
        }
        else fun.alertMsgBack("添加失败.");
    }
}
