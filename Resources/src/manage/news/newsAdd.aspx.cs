/*
 * Creates a news article from the admin form. Page_Load fills the defaults on the first request
 * only. Button1_Click copies every field into a Model.news, uploads the optional image and passes
 * the model to Bll.news.add. A result of 1 shows success and reloads newsAdd.aspx for another
 * entry; any other value alerts and goes back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;

public partial class manage_news_newsAdd : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.news bll = new Bll.news();
    Model.news mdl = new Model.news();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Defaults are set only on the first GET so that a postback keeps what the user typed and
        // the chosen catalog.
        if (!IsPostBack)
        {
            this.Master.Page.Header.Title = Resources.mngNews.aspxAddTitle;
            txtAddTime.Text = DateTime.Now.ToShortDateString();
            fun.bindDdl(ddlPid, 2, 0, Resources.mngNews.catalog_Show, 0, "--");
        }
    }
    //添加
    protected void Button1_Click(object sender, EventArgs e)
    {
        //向对象中传值
        mdl.title = txtTitle.Text;
        mdl.content = content.Value;
        mdl.summary = txtSummary.Text;
        mdl.key1 = txtKey1.Text;
        mdl.key2 = txtKey2.Text;
        mdl.key3 = txtKey3.Text;
        // rdoInput is a plain HTML radio pair read from the raw form, so its posted value must be
        // text that bool.Parse accepts, such as True or False.
        mdl.isLink = bool.Parse(Request.Form["rdoInput"].ToString());  
        mdl.linkUrl = txtLink.Text;
        mdl.pId = int.Parse(ddlPid.SelectedValue);
        mdl.state = chkOpen.Checked;
        mdl.author = txtAuthor.Text;
        mdl.source = txtSource.Text;
        mdl.isIndex = chkIndex.Checked;
        mdl.isRecommend = chkRecommend.Checked;
        // The text parsed here is the short date that Page_Load prefilled, and both the formatting
        // and the parsing follow the server's current culture.
        mdl.addTime = DateTime.Parse(txtAddTime.Text);
        mdl.seoTitle = txtSeoTitle.Text;
        mdl.seoKeywords = txtSeoKey.Text;
        mdl.seoDescription = txtSeoDes.Text;
        //上传图片，并返回路径
        mdl.icoPath = fun.upImage("news");
        //通过对象调用方法
        int result = bll.add(mdl);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.Add_OK, "newsAdd.aspx");
        else
            fun.alertMsgBack(Resources.mngNews.Add_Err);
    }
}
