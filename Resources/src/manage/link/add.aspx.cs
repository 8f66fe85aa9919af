/*
 * Creates one ad link from the form. The first load fills the catalog drop-down. On submit, the
 * posted rdoInput value decides which fields go into the model: a text link keeps its text and
 * link; a picture link keeps its link, an uploaded file and a size; a flash link keeps only the
 * file and size. The model is then passed to the link business object's add call, and either alert
 * sends the user back to this page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_link_add : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.adLink bll = new Bll.adLink();
    /// <summary>
    /// Filled by the click handler within one request, because ASP.NET builds a new page object for
    /// each request.
    /// </summary>
    Model.adLink mdl = new Model.adLink();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Master.Page.Header.Title = Resources.adLink.pageTitle;
            // Bound only on first load, so a postback reads the user's selection from the
            // drop-down and does not refill it.
            fun.bindDdl(ddlPid, 4, 0, Resources.adLink.input_catalog_slt, 0, "--");
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        mdl.pId = int.Parse(ddlPid.SelectedValue);
        // An unknown type value falls to the default branch, which leaves text, link, file and
        // size unset on the model.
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
                // Parsed as short, so an empty or non-numeric size, or one above 32767, throws
                // before anything is saved.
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
        mdl.remark = txtRemark.Text;
        // A blank sort box stores 999999; a box holding "5" stores 5.
        mdl.sort = 999999;
        if (txtSort.Text != "") mdl.sort = int.Parse(txtSort.Text);
        int resultCode = bll.add(mdl);
        // Any positive result from add counts as success.
        if (resultCode > 0) fun.alertMsg(Resources.adLink.add_ok, "add.aspx");
        else fun.alertMsg(Resources.adLink.add_err, "add.aspx");
    }
}
