/*
 * Manages a catalog tree kept in the web_catalog table through Bll.function. The first load writes
 * the tree's HTML into lft. The add, modify and delete buttons each read a posted pId, which
 * defaults to 0 when absent, pass it with their text boxes to the matching catalog call, then show
 * a message pointing to pageCatalog.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_pages_pageCatalog : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    string treeString = "";
    string tbName = "web_catalog";
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.webSet.menu_pages_catalog;
        if (!IsPostBack)
        {
            // The tree HTML is appended to lft's existing content, and only on the first load, not
            // on postbacks.
            lft.InnerHtml += fun.loadTree(treeString,1,tbName,1);
        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        int pId = 0;
        // A pId that is present but not numeric makes int.Parse throw.
        if (Request.Form["pId"] != null)
            pId = int.Parse(Request.Form["pId"]);

        fun.catalogAdd(pId,txtAdd.Text, txtRemark.Text,tbName);
        fun.alertMsg("Insert catalog success!", "pageCatalog.aspx");
    }
    protected void btnMod_Click(object sender, EventArgs e)
    {
        int pId = 0;
        if (Request.Form["pId"] != null)
            pId = int.Parse(Request.Form["pId"]);

        fun.catalogMod(pId, txtMod.Text, txtRemarkMod.Text, tbName);
        fun.alertMsg("Update catalog success!", "pageCatalog.aspx");

    }

    protected void btnDel_Click(object sender, EventArgs e)
    {
        int pId = 0;
        if (Request.Form["pId"] != null)
            pId = int.Parse(Request.Form["pId"]);

        fun.catalogDel(pId, tbName);
        fun.alertMsg("Delete catalog success!", "pageCatalog.aspx");
    }
}
