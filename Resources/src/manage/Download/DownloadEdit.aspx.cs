/*
 * Lets an administrator edit one download record, chosen by the Fid query value. On first load,
 * FillText fills the form and the category drop-downs from Bll.Download.View. The save button
 * builds a Model.Db_DownLoad from the form, uploads any new file or picture, and passes the model
 * to Bll.Download.Edit. The hidden fields carry the stored file and picture names across the
 * postback, so a save without a new upload keeps them. Changing the big category reloads or hides
 * the small-category list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bll;
using Resources;
public partial class manage_Download_DownloadEdit : System.Web.UI.Page
{
    int Fid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Fid is parsed on every request, postbacks included, because the save handler needs it
        // too. A missing or non-numeric Fid makes int.Parse throw.
        Fid = int.Parse(Request.QueryString["Fid"]);
        if (!IsPostBack)
        {
            FillText();
        }       
    }
    protected void FillText()
    {
        // Every field is read from Rows[0], so View must return at least one row or the indexer
        // throws.
        DataTable dtview = Bll.Download.View(Fid);
        txt_downname.Text = dtview.Rows[0]["adownname"].ToString();
        FCKeditor1.Value = dtview.Rows[0]["acontent"].ToString();
        txt_title.Text = dtview.Rows[0]["awebtitle"].ToString();
        txt_webkey.Text = dtview.Rows[0]["akeywords"].ToString();
        txt_webcontent.Text = dtview.Rows[0]["adecontent"].ToString();
        txt_add1.Text = dtview.Rows[0]["aurl1"].ToString();
        txt_add2.Text = dtview.Rows[0]["aurl2"].ToString();
        txt_add3.Text = dtview.Rows[0]["aurl3"].ToString();
        string abigid = dtview.Rows[0]["abigid"].ToString();
        string asmallid = dtview.Rows[0]["asmallid"].ToString();
        string downfile = dtview.Rows[0]["afilename"].ToString();
        string downpic = dtview.Rows[0]["afilepic"].ToString();
        hidfile.Value = downfile;
        hidpic.Value = downpic;
        if (string.IsNullOrEmpty(downfile))
        {
            lbl_filestate.Text = "未上传文件"; 
        }
        else
        {
            lbl_filestate.Text = "已上传文件";
        }
        if (string.IsNullOrEmpty(downpic))
        {
            lbl_picstate.Text = "未上传图片"; 
        }
        else
        {
            lbl_picstate.Text = "已上传图片";
        }
        Bll.Download.BigClass(Dropbig, mngDownload.DownBig, 0,abigid);
        // A stored small id of 0 leaves the small list untouched. Any other value shows the list
        // and loads it for the stored big id, passing the stored small id.
        if (int.Parse(asmallid) != 0) 
        {
            Dropsmall.Visible = true;
            Bll.Download.BigClass(Dropsmall, mngDownload.DownSmall, int.Parse(abigid),asmallid);
        }         
    }

    protected void bnt_addpro_Click(object sender, EventArgs e)
    {
        Model.Db_DownLoad model = new Model.Db_DownLoad();
        // For a drop-down list, Text is the selected value. aSmallID stays 0 unless the small list
        // is visible.
        model.aBigID = int.Parse(Dropbig.Text);
        model.aSmallID = 0;
       if ( Dropsmall.Visible!=false) model.aSmallID = int.Parse(Dropsmall.Text);
        model.aDownName = txt_downname.Text;
        model.aContent = FCKeditor1.Value;
       string path = Server.MapPath("~/uploadfiles/downloadfile/");
       Bll.Product.Fileup(downfile, path, "");
       // FileName is empty when no file was chosen, so the name kept in hidfile since load is
       // saved again. A chosen file's name replaces it once Fileup has been called for the
       // downloadfile folder. The picture follows the same rule with hidpic.
       if (!string.IsNullOrEmpty(downfile.FileName)) model.aFileName = downfile.FileName; else model.aFileName = hidfile.Value;
       string bath = Server.MapPath("~/uploadfiles/downloadpic/");
       Bll.Product.Fileup(FilePic, bath, "");
       if (!string.IsNullOrEmpty(FilePic.FileName)) model.aFilePic = FilePic.FileName; else model.aFilePic = hidpic.Value;
       model.aFileSize = "100kb";
        model.aUrl1 = txt_add1.Text;
        model.aUrl2 = txt_add2.Text;
        model.aUrl3 = txt_add3.Text;
        model.aWebTitle = txt_title.Text;
        model.aKeywords = txt_webkey.Text;
        model.aDecontent = txt_webcontent.Text;
        // ID ties the update to the record loaded from Fid. On success the browser goes to the
        // list; otherwise the model's ErrorMsg is shown.
        model.ID = Fid;        
        if (Bll.Download.Edit(model))
        {            
            Response.Redirect("DownloadList.aspx");
        }
        else
        {
            lbl_state.Text = model.ErrorMsg;
        }
        
    }
    protected void Dropbig_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Picking big id 0 hides the small list, which makes the save store aSmallID as 0. Any
        // other id reloads the small list for that id, with "0" passed as the selection.
        if (int.Parse(Dropbig.SelectedValue) != 0)
        {
            Dropsmall.Visible = true;
            Bll.Download.BigClass(Dropsmall, mngDownload.DownSmall, int.Parse(Dropbig.SelectedValue), "0");
        }
        else
        { 
           Dropsmall.Visible = false;
        }
    }   
}
