using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_pages_pageDel : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.contentPage bll = new Bll.contentPage();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Deletion runs only when the list's delete link posts its form here; a plain GET, or no id
        // in the query, deletes nothing and shows no message.
        int id = 0;
        if (Request.QueryString["id"] != null && Request.HttpMethod == "POST")
        {
            id = int.Parse(Request.QueryString["id"]);
            bll.delOne(id);
            // Rebuilt after the delete so the menu drops the page; without a referrer the message
            // goes back to the list.
            bll.buildMenuXml();
            fun.alertMsg(Resources.mngPages.delete_OK, Request.UrlReferrer == null ? "pageMng.aspx" : Request.UrlReferrer.ToString());
        }
    }
}
