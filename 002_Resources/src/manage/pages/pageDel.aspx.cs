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
        // Deletion runs on a plain GET load. Without an id in the query, nothing is deleted and no
        // message is shown.
        int id = 0;
        if (Request.QueryString["id"] != null)
        {
            id = int.Parse(Request.QueryString["id"].ToString());
            bll.delOne(id);
            // Rebuilt after the delete so the menu drops the page; a missing referrer throws on
            // the next line.
            bll.buildMenuXml();
            fun.alertMsg(Resources.mngPages.delete_OK, Request.UrlReferrer.ToString());
        }
    }
}
