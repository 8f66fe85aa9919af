/*
 * Edits an existing news article named by the id query value. The first GET loads the article
 * through Bll.news.getContent, fills the form, emits a small script that ticks the link radio and
 * shows the current image. The save button rebuilds a Model.news from the form, settles which
 * image to keep and calls update, returning to newsMng.aspx when the result is 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using FredCK.FCKeditorV2;

public partial class manage_news_newsMod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.news bll = new Bll.news();
    /// <summary>
    /// A new Page instance serves each request, so on the save postback this model starts empty and
    /// is filled field by field.
    /// </summary>
    Model.news mdl = new Model.news();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.Master.Page.Header.Title = Resources.mngNews.aspxModTitle;
            long newsId = 0;
            if (Request.QueryString["id"] != null)
                newsId = long.Parse(Request.QueryString["id"]);

            // A missing id asks getContent for 0, and when the call returns null the form is left
            // blank.
            mdl = bll.getContent(newsId);
            if (mdl != null)
            {
                txtTitle.Text = mdl.title;
                content.Value = mdl.content;
                txtSummary.Text = mdl.summary;
                fun.bindDdl(ddlPid, 2, mdl.pId, Resources.mngNews.catalog_Show, 0, "--");
                txtLink.Text = mdl.linkUrl;
                txtAddTime.Text = mdl.addTime.ToShortDateString();
                txtSeoTitle.Text = mdl.seoTitle;
                txtSeoKey.Text = mdl.seoKeywords;
                txtSeoDes.Text = mdl.seoDescription;
                txtKey1.Text = mdl.key1;
                txtKey2.Text = mdl.key2;
                txtKey3.Text = mdl.key3;
                txtAuthor.Text = mdl.author;
                txtSource.Text = mdl.source;
                if (mdl.state)
                    chkOpen.Checked = true;
                if (mdl.isRecommend)
                    chkRecommend.Checked = true;
                if (mdl.isIndex)
                    chkIndex.Checked = true;
                // The script tag is opened and closed around the optional radio line, so with
                // isLink false the label holds an empty script; rdoInput[1] is the second radio of
                // the pair.
                lblScript.Text = "<script>";
                if (mdl.isLink)
                    lblScript.Text += "form1.rdoInput[1].checked=true;";
                if (mdl.icoPath != "")
                {
                    lblIco.Text = Resources.mngNews.mod_hasPic;
                    Image1.ImageUrl = fun.pagesIconPath + mdl.icoPath;
                    Image1.Visible = true;
                    // The hover handlers address the image by its generated client id, so they
                    // depend on Image1 sitting in ContentPlaceHolder1 of the master page.
                    Image1.Attributes.Add("onmouseover", "ctl00_ContentPlaceHolder1_Image1.style.width=150;");
                    Image1.Attributes.Add("onmouseout", "ctl00_ContentPlaceHolder1_Image1.style.width=50;");
                    chkDelPic.Visible = true;
                }
                else
                    lblIco.Text = Resources.mngNews.mod_noPic;
                lblScript.Text += "</script>";
            }
        }

    }

    //数据修改
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The id must come from the query string; without it nothing is saved and badParam is
        // shown.
        long newsId = 0;
        if (Request.QueryString["id"] != null)
        {
            newsId = long.Parse(Request.QueryString["id"]);
            //向对象中传值
            mdl.id = newsId;
            mdl.title = txtTitle.Text;
            mdl.content = content.Value;
            mdl.summary = txtSummary.Text;
            mdl.key1 = txtKey1.Text;
            mdl.key2 = txtKey2.Text;
            mdl.key3 = txtKey3.Text;
            mdl.isLink = bool.Parse(Request.Form["rdoInput"].ToString());  
            mdl.linkUrl = txtLink.Text;
            mdl.pId = int.Parse(ddlPid.SelectedValue);
            mdl.state = chkOpen.Checked;
            mdl.author = txtAuthor.Text;
            mdl.source = txtSource.Text;
            mdl.isIndex = chkIndex.Checked;
            mdl.isRecommend = chkRecommend.Checked;
            mdl.addTime = DateTime.Parse(txtAddTime.Text);
            mdl.seoTitle = txtSeoTitle.Text;
            mdl.seoKeywords = txtSeoKey.Text;
            mdl.seoDescription = txtSeoDes.Text;

            //upload image
            mdl.icoPath = fun.upImage("news");

            // The stored record is read after the upload but before update, so its old icoPath is
            // still known.
            Model.news mdlMod = bll.getContent(mdl.id);
            //delete oldImage
            if (mdl.icoPath != "")
            {
                if (File.Exists(Server.MapPath(fun.pagesIconPath + mdlMod.icoPath.ToString())))
                    File.Delete(Server.MapPath(fun.pagesIconPath + mdlMod.icoPath.ToString()));
            }
            else
            {
                if (chkDelPic.Checked)
                {
                    if (File.Exists(Server.MapPath(fun.pagesIconPath + mdlMod.icoPath.ToString())))
                        File.Delete(Server.MapPath(fun.pagesIconPath + mdlMod.icoPath.ToString()));
                }
                else
                    mdl.icoPath = mdlMod.icoPath;
            }
            //update
            int result = bll.update(mdl);
            if (result == 1)
                fun.alertMsg(Resources.mngNews.update_OK, "newsMng.aspx");
            else
                fun.alertMsgBack(Resources.mngNews.update_Err);
        }
        else
        fun.alertMsgBack(Resources.mngNews.badParam);
    }
}
