/*
 * Shows one download record read-only. The Fid query value is parsed on every request, and on
 * first load FillText fills the labels from the first row returned by Bll.Download.View. For the
 * stored file and picture, only a status message telling whether each one exists is shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_Download_DownloadView : System.Web.UI.Page
{
    int Fid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Parsed before the postback check, so each request needs a numeric Fid; a missing or
        // non-numeric value throws.
        Fid = int.Parse(Request.QueryString["Fid"]);
        if (!IsPostBack)
        {
            FillText();
        }
    }
    protected void FillText()
    {

        DataTable dt = Bll.Download.View(Fid);
        // Every field comes from row 0, so View must return at least one row for this Fid.
        lbl_name.Text = dt.Rows[0]["adownname"].ToString();
        lbl_content.Text = dt.Rows[0]["acontent"].ToString();
        lbltitle.Text = dt.Rows[0]["awebtitle"].ToString();
        lblkey.Text = dt.Rows[0]["akeywords"].ToString();
        lblwebco.Text = dt.Rows[0]["adecontent"].ToString();
        lbl_url1.Text = dt.Rows[0]["aurl1"].ToString();
        lbl_url2.Text = dt.Rows[0]["aurl2"].ToString();
        lbl_url3.Text = dt.Rows[0]["aurl3"].ToString();
        lblbig.Text = dt.Rows[0]["bigname"].ToString();
        lblsmall.Text = dt.Rows[0]["smallname"].ToString();
        string downfile = dt.Rows[0]["afilename"].ToString();
        string downpic = dt.Rows[0]["afilepic"].ToString();
        // An empty or null stored file name selects the not-uploaded message; the name itself is
        // never displayed.
        if (string.IsNullOrEmpty(downfile))
        {
            lbl_file.Text = "未上传文件";
        }
        else
        {
            lbl_file.Text = "已上传文件";
        }
        if (string.IsNullOrEmpty(downpic))
        {
            lbl_picstate.Text = "未上传图片";
        }
        else
        {
            lbl_picstate.Text = "已上传图片";
        }
    }
}
