/*
 * Edits one existing ad link, chosen by the id query value. The first load reads the stored
 * record, fills the text boxes and the catalog drop-down, and writes a small script into lblScript
 * that ticks the radio button for the stored type. On submit it reads the stored record again and
 * builds a fresh model from the form the same way the add page does. If no file path was produced,
 * it keeps the old one, saves with mod and returns to the list for the chosen catalog.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_link_mod : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.adLink bll = new Bll.adLink();
    Model.adLink mdl = new Model.adLink();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int pid = 0;
            if (Request.QueryString["id"] != null)
            {
                int id = int.Parse(Request.QueryString["id"]);
                // The stored record supplies the catalog id used below to preselect the drop-down.
                mdl = bll.getContent(id);
                pid = mdl.pId;
                txtHeight.Text = mdl.height.ToString();
                txtLink.Text = mdl.link;
                txtRemark.Text = mdl.remark;
                txtSort.Text = mdl.sort.ToString();
                txtText.Text = mdl.text;
                txtWidth.Text = mdl.width.ToString();
                // The script picks rdoInput by position, so the radios must stay in the order txt,
                // pic, flash; an unknown type yields an empty script block.
                lblScript.Text = "<script>";
                switch (mdl.type)
                {
                    case "txt":
                        lblScript.Text += "form1.rdoInput[0].checked=true;";
                        break;
                    case "pic":
                        lblScript.Text += "form1.rdoInput[1].checked=true;";
                        break;
                    case "flash":
                        lblScript.Text += "form1.rdoInput[2].checked=true;";
                        break;
                    default:
                        break;
                }
                lblScript.Text += "</script>";
            }
            Master.Page.Header.Title = Resources.adLink.pageTitle;
            // Passing pid preselects the stored catalog; with no id in the query it stays 0.
            fun.bindDdl(ddlPid, 4, pid, Resources.adLink.input_catalog_slt, 0, "--");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Without an id, the handler only shows the bad-parameter message.
        if (Request.QueryString["id"] != null)
        {
            int id = int.Parse(Request.QueryString["id"]);
            // Read before the model is rebuilt, so the stored file path can be reused.
            Model.adLink tempMdl = bll.getContent(id);
            mdl = new Model.adLink();
            mdl.id = id;
            mdl.pId = int.Parse(ddlPid.SelectedValue);
            mdl.type = Request.Form["rdoInput"].ToString();
            switch (mdl.type)
            {
                case "txt":
                    mdl.text = txtText.Text;
                    mdl.link = txtLink.Text;
                    mdl.filePth = "";
                    mdl.width = 0;
                    mdl.height = 0;
                    break;
                case "pic":
                    mdl.text = "";
                    mdl.link = txtLink.Text;
                    mdl.filePth = fun.upImage("linkPic");
                    mdl.width = short.Parse(txtWidth.Text);
                    mdl.height = short.Parse(txtHeight.Text);
                    break;
                case "flash":
                    mdl.text = "";
                    mdl.link = "";
                    mdl.filePth = fun.upImage("linkPic");
                    mdl.width = short.Parse(txtWidth.Text);
                    mdl.height = short.Parse(txtHeight.Text);
                    break;
                default:
                    break;
            }
            // An empty path keeps the stored file. This covers an empty result from upImage, and
            // also the txt branch, which sets the path to empty, so a text link keeps the old path
            // too.
            if (mdl.filePth == "") mdl.filePth = tempMdl.filePth;
            mdl.remark = txtRemark.Text;
            // Unlike the add page, there is no default here: an empty sort box makes int.Parse
            // throw.
            mdl.sort = int.Parse(txtSort.Text);
            int resultCode = bll.mod(mdl);
            // Any positive result counts as success, and both outcomes return to the list filtered
            // by the newly chosen catalog.
            if (resultCode > 0) fun.alertMsg(Resources.adLink.update_ok, "mng.aspx?pId=" + mdl.pId);
            else fun.alertMsg(Resources.adLink.update_err, "mng.aspx?pId=" + mdl.pId);
        }
        else fun.alertMsg(Resources.mngNews.badParam);
    }
}
