/*
 * Manages a catalog tree kept in the web_catalog table. The first load renders the tree into the
 * lft element. The add, rename and delete buttons each read the chosen node id from the posted pId
 * field and pass it, with the table name, to the shared helper object. Each handler then alerts
 * and reloads this page, so the tree is drawn again from the table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_link_linkCatalog : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    /// <summary>
    /// Empty starting text handed to loadTree, which returns the markup appended below.
    /// </summary>
    private string treeString = "";
    private string tbName = "web_catalog";

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.webSet.menu_pages_catalog;
        // The title is set on every request, but the tree is appended only on first load.
        if (!IsPostBack) lft.InnerHtml += fun.loadTree(treeString, 4, tbName, 1);
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        int pId = 0;
        // With no posted pId, 0 is used; non-numeric text makes int.Parse throw.
        if (Request.Form["pId"] != null) pId = int.Parse(Request.Form["pId"]);
        fun.catalogAdd(pId, txtAdd.Text, txtRemark.Text, tbName);
        // The message does not depend on anything returned by catalogAdd.
        fun.alertMsg("Insert catalog success!", "linkCatalog.aspx");
    }

    protected void btnMod_Click(object sender, EventArgs e)
    {
        int pId = 0;
        if (Request.Form["pId"] != null) pId = int.Parse(Request.Form["pId"]);
        fun.catalogMod(pId, txtMod.Text, txtRemarkMod.Text, tbName);
        fun.alertMsg("Update catalog success!", "linkCatalog.aspx");
    }

    protected void btnDel_Click(object sender, EventArgs e)
    {
        int pId = 0;
        if (Request.Form["pId"] != null) pId = int.Parse(Request.Form["pId"]);
        fun.catalogDel(pId, tbName);
        fun.alertMsg("Delete catalog success!", "linkCatalog.aspx");
    }
}
