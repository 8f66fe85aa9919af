/*
 * Edits one content page. On first load, the id from the query string (0 when absent) is passed to
 * bll.getContent, and the result fills the form. A script block sets the rdoInput and rdoState
 * radios, which are read back from Request.Form on submit. Submitting builds the model again from
 * the form and replaces, deletes or keeps the icon. It then calls bll.update. Exactly one updated
 * row rebuilds the menu XML and redirects to pageMng.aspx for the page's parent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class manage_pages_pageMod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.contentPage bll = new Bll.contentPage();
    /// <summary>
    /// A new model is created on every request; Button1_Click fills it from the form and does not
    /// reuse the one Page_Load loaded.
    /// </summary>
    Model.contentPage mdl = new Model.contentPage();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            Master.Page.Header.Title = Resources.mngPages.aspxModTitle;
            
            int id = 0;
            if(Request.QueryString["id"]!=null)
            id=int.Parse(Request.QueryString["id"]);
            
            mdl = bll.getContent(id);
            if (mdl != null)
            {
                txtTitle.Text = mdl.title;
               
                content.Value = mdl.content;
                txtSummary.Text = mdl.summary;
                fun.bindDdl(ddlPid, 1, mdl.pId, Resources.mngPages.catalog_Show, 0, "--");

                txtLink.Text = mdl.linkUrl;
                txtAddTime.Text = mdl.addTime.ToShortDateString();

                txtSeoTitle.Text = mdl.seoTitle;
                txtSeoKey.Text = mdl.seoKeywords;
                txtSeoDes.Text = mdl.seoDescription;

                // The script only checks the second option of each radio group, for isLink true
                // and for state false; otherwise it sets nothing.
                lblScript.Text = "<script>";
                if (mdl.isLink)
                    lblScript.Text += "form1.rdoInput[1].checked=true;";

                if (!mdl.state)
                    lblScript.Text += "form1.rdoState[1].checked=true;";

                // An empty icoPath means the page has no icon.
                if (mdl.icoPath != "")
                {
                    lblIco.Text = Resources.mngPages.mod_hasPic;
                    Image1.ImageUrl = fun.pagesIconPath + mdl.icoPath;
                    Image1.Visible = true;

                    // The mouse handlers use the rendered client id, which holds only while Image1
                    // sits in ContentPlaceHolder1 under the master page.
                    Image1.Attributes.Add("onmouseover", "ctl00_ContentPlaceHolder1_Image1.style.width=100;");
                    Image1.Attributes.Add("onmouseout", "ctl00_ContentPlaceHolder1_Image1.style.width=50;");
                    chkDelPic.Visible = true;
                }
                else
                    lblIco.Text = Resources.mngPages.mod_noPic;

                lblScript.Text += "</script>";
            }


            
        }
    }



    protected void Button1_Click(object sender, EventArgs e)
    {
        
        if(Request.QueryString["id"]!=null)
        {
            
            mdl.id = int.Parse(Request.QueryString["id"]);
            mdl.title = txtTitle.Text;
            mdl.content = content.Value;
            mdl.summary = txtSummary.Text;
            
            // bool.Parse needs the posted radio value to be "True" or "False", in any letter case;
            // any other value, or a missing one, throws.
            mdl.isLink=bool.Parse(Request.Form["rdoInput"].ToString());
            mdl.linkUrl = txtLink.Text;
            mdl.pId = int.Parse(ddlPid.SelectedValue);
            mdl.state=bool.Parse(Request.Form["rdoState"].ToString());
            mdl.addTime = DateTime.Parse(txtAddTime.Text);

            mdl.seoTitle = txtSeoTitle.Text;
            mdl.seoKeywords = txtSeoKey.Text;
            mdl.seoDescription = txtSeoDes.Text;

            
            
            // An empty result from upImage means no new icon was uploaded.
            mdl.icoPath = fun.upImage("pages");
            // The stored record is read before the update so the old icon file name is still
            // known.
            Model.contentPage oldMdl = bll.getContent(mdl.id);
            // A new upload deletes the old file. Otherwise, a ticked chkDelPic deletes it and
            // saves an empty path, and an unticked one keeps the old path.
            if (mdl.icoPath != "")
            {
                //判断服务器是否已有该文件（产品图片名）
                if (System.IO.File.Exists(Server.MapPath(fun.pagesIconPath + oldMdl.icoPath.ToString())))
                {
                    //删除旧图片
                    System.IO.File.Delete(Server.MapPath(fun.pagesIconPath + oldMdl.icoPath.ToString()));
                }
            }
            else
            {                
                if (chkDelPic.Checked)
                {
                    if (System.IO.File.Exists(Server.MapPath(fun.pagesIconPath + oldMdl.icoPath.ToString())))
                    {
                        //删除旧图片
                        System.IO.File.Delete(Server.MapPath(fun.pagesIconPath + oldMdl.icoPath.ToString()));
                    }
                }
                else
                    mdl.icoPath = oldMdl.icoPath;
            }
            
            // update returns the number of rows changed; only exactly 1 counts as success.
            int RestCount = bll.update(mdl);
            if (RestCount == 1)
            {   
                //更新菜单
                bll.buildMenuXml();
                // Redirects to the list of pages under the saved parent id.
                fun.alertMsg("更新成功.", "pageMng.aspx?pId=" + mdl.pId.ToString());
               
            }
            else
                fun.alertMsgBack("更新失败.");
        }
        else
            fun.alertMsgBack(Resources.mngPages.badParam);
    }
}
