/*
 * Edits the single video record, the T_video row with id 1, which is either an external link or an
 * uploaded file. BindAll loads that row into the form and sets the path used for playback.
 * AddVideo_Click uploads a new file when needed, writes the row, regenerates the video XML, then
 * reloads the form.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_video_AddVideo : System.Web.UI.Page
{
    /// <summary>
    /// Static fields are shared by every request in the application, not kept per page instance.
    /// </summary>
    static string url = string.Empty;

    public static string path = string.Empty;
    Bll.jons_bll bll = new Bll.jons_bll();
    Bll.Video video = new Bll.Video();
    Bll.function fun = new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            rdblistChoose.Attributes.Add("onclick", "check_radiobuttonlist(this);");
            AddVideo.Attributes.Add("onclick", "return checkallData();");
            Literal1.Text = "编辑视频";
            BindAll();
        }
    }

    private void BindAll()
    {
        DataTable dt = video.GetVedioInfo(" id='1'").Tables[0];
        txtLink.Text = Convert.ToString(dt.Rows[0]["video_url"]);
        txtSummary.Text = Convert.ToString(dt.Rows[0]["video_detail"]);
        // The current file name is kept in a hidden field so a save without a new upload can reuse
        // it.
        hidTemp.Value= Convert.ToString(dt.Rows[0]["video_file"]);
        rdblistChoose.SelectedValue= Convert.ToString(dt.Rows[0]["type"]);
        // Runs check_radiobuttonlist on the client so the inputs shown match the selected type. It
        // relies on this exact generated client id.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "key5", "check_radiobuttonlist(document.getElementById('ctl00_ContentPlaceHolder1_rdblistChoose'));", true);
        // Type "1" plays the external link. Any other type builds a path to the uploaded file
        // under /uploadfiles/ProVideo/.
        if (Convert.ToString(dt.Rows[0]["type"])=="1")
            path= Convert.ToString(dt.Rows[0]["video_url"]);
        else
           path = "/uploadfiles/ProVideo/" + Convert.ToString(dt.Rows[0]["video_file"]);
    }

    protected void AddVideo_Click(object sender, EventArgs e)
    {
       string FileName=string.Empty;
        try
        {
            // Only type "0" with a chosen file uploads anything. Otherwise FileName stays empty.
            if (rdblistChoose.SelectedValue == "0")
            {
                if (File2.Value != "")
                {
                    string savePath = Server.MapPath("../../uploadfiles/ProVideo/");     //保存路径
                    // Allowed extensions are pipe-delimited, limiting uploads to .wma and .avi.
                    string fileType = "|.wma|.avi|";        //文件类型
                    string oldFilePath = string.Empty;
                    if (Request.QueryString["modifyID"] != null && Request.QueryString["modifyID"] != "")
                    {
                        // When a modifyID is present, the previous file name is passed to
                        // UploadFile along with the new upload.
                        oldFilePath = hidTemp.Value.Trim(); 
                    }
                    FileName = bll.UploadFile(File2, savePath, oldFilePath, fileType);
                    // A null result means the upload failed, and the method returns before the
                    // database is touched.
                    if (FileName == null)//上传失败则返回
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "key1", "alert('视频上传失败.');", true);
                        return;
                    }
                }
            }
            string link = txtLink.Text.Trim();
            string summary = txtSummary.Text.Trim();
            // For example, saving type "1" with a new link leaves FileName empty, so the stored
            // file name stays as it was.
            string videoFile = FileName != "" ? FileName : hidTemp.Value;
            Hashtable map_field_value = new Hashtable();
            map_field_value["video_url"] = link;
            map_field_value["video_detail"] = summary;
            map_field_value["video_file"] = videoFile;
            map_field_value["type"] = rdblistChoose.SelectedValue;
            Bll.jons_bll.updateTable(map_field_value, "T_video", "id", "1");
            // The XML is rebuilt after the row update so it reflects the saved values.
            video.buildVedioXml();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "key4", "alert('保存成功.');", true);
            BindAll();
        }
        catch
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "key2", "alert('保存失败.');", true);
        }
    }

    private void ReturnInit(System.Web.UI.ControlCollection contrls)
    {
        foreach (Control c in contrls)
        {
            // Recurses into child controls first, so nested dropdowns and text boxes are reset at
            // any depth.
            if (c.HasControls()) this.ReturnInit(c.Controls);
            if (c is DropDownList) ((DropDownList)c).SelectedIndex = 0;
            if (c is TextBox) ((TextBox)c).Text = "";
        }
    }
}
