/*
 * Adds a download record from an admin form. On first load the big-category list is filled, with a
 * "0" entry at the top meaning nothing is chosen. Choosing a real big category fills and shows the
 * small-category list. Submitting saves the download file and the picture into their upload
 * folders, builds a Model.Db_DownLoad from the form and passes it to Bll.Download.Add. The page
 * then shows either a success message and cleared text boxes, or the model's ErrorMsg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bll;

public partial class manage_Download_DownloadAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Download.BigClass(Dropbig, 0);
            // The "0" item is inserted after binding so it stays at index 0;
            // Dropbig_SelectedIndexChanged reads value 0 as "no big category".
            Dropbig.Items.Insert(0, new ListItem(Resources.mngDownload.DownBig, "0"));
        }
    }
    protected void bnt_addpro_Click(object sender, EventArgs e)
    {
        Model.Db_DownLoad model = new Model.Db_DownLoad();
        //获取大类编号
        model.aBigID = int.Parse(Dropbig.Text);
        // The small list is shown, and filled, only once a big category is chosen.
        if (Dropsmall.Visible) model.aSmallID = int.Parse(Dropsmall.Text);
        model.aDownName = txt_downname.Text;
        model.aContent = FCKeditor1.Value;
        string fileupadd = Server.MapPath("~/uploadfiles/downloadfile/");
        // Both files are written to disk before Add runs, so they stay on the server even when Add
        // fails; the stored names are the upload controls' FileName values.
        Product.Fileup(downfile, fileupadd, "");
        model.aFileName = downfile.FileName;
        string picupadd = Server.MapPath("~/uploadfiles/downloadpic/");
        Product.Fileup(FilePic, picupadd, "");
        model.aFilePic = FilePic.FileName;
        // The size is a fixed text and is not measured from the uploaded file.
        model.aFileSize = "100kb";
        model.aUrl1 = txt_add1.Text;
        model.aUrl2 = txt_add2.Text;
        model.aUrl3 = txt_add3.Text;
        model.aWebTitle = txt_title.Text;
        model.aKeywords = txt_webkey.Text;
        model.aDecontent = txt_webcontent.Text;
        model.ID = 0;
        if (Bll.Download.Add(model))
        {
            lbl_state.Text = Resources.mngDownload.Addsuccess;
            // Only the text boxes are reset. The editor, the dropdowns and the file inputs keep
            // their values.
            ClearText();
        }
        else
        {
            lbl_state.Text = model.ErrorMsg;
        }
    }

    protected void Dropbig_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (int.Parse(Dropbig.SelectedValue) != 0)
        {
            Dropsmall.Visible = true;
            // Download.BigClass is the same call Page_Load makes with 0; here it gets the chosen
            // big id to list that category's children.
            Download.BigClass(Dropsmall, int.Parse(Dropbig.SelectedValue));
            Dropsmall.Items.Insert(0, new ListItem(Resources.mngDownload.DownSmall, "0"));
        }
        else
        {
            Dropsmall.Visible = false;
        }
    }
    //清空
    private void ClearText()
    {
        txt_downname.Text = string.Empty;
        txt_title.Text = string.Empty;
        txt_webcontent.Text = string.Empty;
        txt_webkey.Text = string.Empty;       
        txt_add1.Text = string.Empty;
        txt_add2.Text = string.Empty;
        txt_add3.Text = string.Empty;
    }
}
