/*
 * Edits the site-wide settings held in the config row with id 0: default page title parts,
 * keywords, description, and the small and large product picture sizes. The first load copies that
 * row into the text boxes. On save, the handler builds a Model.config, copies the same values into
 * Application state under short keys such as "psW" and "pbH", and then writes them to the database
 * through bll.update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class manage_config : System.Web.UI.Page
{
    Bll.config bll = new Bll.config();
    Bll.function fun = new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.webSet.config_Title;
        if (!IsPostBack)
        {
            // Only the row with id 0 is read, and with no rows the boxes stay empty.
            DataTable dt = bll.getContent(0);
            if (dt.Rows.Count > 0)
            {
                txtTitleBegin.Text = dt.Rows[0]["titleBegin"].ToString();
                txtTitleEnd.Text = dt.Rows[0]["titleEnd"].ToString();
                txtTitleD.Text = dt.Rows[0]["titleDefault"].ToString();
                txtKeyD.Text = dt.Rows[0]["keyDefault"].ToString();
                txtDesD.Text = dt.Rows[0]["desDefault"].ToString();
                txtPsW.Text = dt.Rows[0]["proSmlPicWidth"].ToString();
                txtPsH.Text = dt.Rows[0]["proSmlPicHeight"].ToString();
                txtPbW.Text = dt.Rows[0]["proBigPicWidth"].ToString();
                txtPbH.Text = dt.Rows[0]["proBigPicHeight"].ToString();
            }
        }
        // These attributes are added on every request, postbacks included. chkWordsNum gets a
        // limit of 240 for keywords and 200 for description. The element ids are written literally
        // and match the ids ASP.NET generates for these boxes inside the master's
        // ContentPlaceHolder1, so renaming a box or the placeholder breaks the script.
        txtKeyD.Attributes.Add("onchange", "chkWordsNum(240,'ctl00_ContentPlaceHolder1_txtKeyD','" + Resources.webSet.defaultTxt + "Keywords')");
        txtDesD.Attributes.Add("onchange", "chkWordsNum(200,'ctl00_ContentPlaceHolder1_txtDesD','" + Resources.webSet.defaultTxt + "Description')");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Model.config md = new Model.config();
        // Save always targets the same fixed id 0 row that Page_Load reads.
        md.id = 0;
        md.titleBegin = txtTitleBegin.Text;
        md.titleEnd = txtTitleEnd.Text;
        md.titleDefault = txtTitleD.Text;
        md.keyDefault = txtKeyD.Text;
        md.desDefault = txtDesD.Text;
        // An empty size box is stored as 0. Otherwise short.Parse needs a whole number from -32768
        // to 32767: "120" gives 120, while "40000" or "12.5" throws.
        if (txtPsW.Text == "")
            md.proSmlPicWidth = 0;
        else
            md.proSmlPicWidth = short.Parse(txtPsW.Text);

        if (txtPsH.Text == "")
            md.proSmlPicHeight = 0;
         else
             md.proSmlPicHeight = short.Parse(txtPsH.Text);
        if (txtPbW.Text == "")
            md.proBigPicWidth = 0;
         else
             md.proBigPicWidth = short.Parse(txtPbW.Text);
        if (txtPbH.Text == "")
            md.proBigPicHeight = 0;
         else
             md.proBigPicHeight = short.Parse(txtPbH.Text);
        // The Lock/UnLock pair makes other requests see the nine Application keys change together.
        // This happens before bll.update runs, whatever its result.
        Application.Lock();
        Application["titleBegin"] = md.titleBegin;
        Application["titleEnd"] = md.titleEnd;
        Application["titleDefault"] = md.titleDefault;
        Application["keyDefault"] = md.keyDefault;
        Application["desDefault"] = md.desDefault;
        Application["psW"] = md.proSmlPicWidth;
        Application["psH"] = md.proSmlPicHeight;
        Application["pbW"] = md.proBigPicWidth;
        Application["pbH"] = md.proBigPicHeight;
        Application.UnLock();
        string result = bll.update(md);
        // bll.update returns "1" on success, and then the page reloads config.aspx. Any other
        // string is shown as the error.
        if (result == "1")
            fun.alertMsg(Resources.webSet.configUpOk, "config.aspx");
        else
            fun.alertMsgBack(result);
    }
}
