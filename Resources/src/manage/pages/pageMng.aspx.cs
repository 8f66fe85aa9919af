/*
 * Lists content pages for the admin. The spContentpagesMng stored procedure is run through
 * BindAspNetPage into a DataList paged by AspNetPager, optionally filtered by a pId query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_pages_pageMng : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngPages.aspxMngTitle;
        // Bound on every request so paging and postbacks see current rows.
        bindData();
    }

    protected void bindData()
    {
        Bll.function fun = new Bll.function();
        string sqlStr = "spContentpagesMng";
        int pId = 0;
        // pId filters the list by category.
        if (Request.QueryString["pId"] != null) pId = int.Parse(Request.QueryString["pId"]);
        // A missing pId passes 0, and a non-numeric one throws before binding.
        fun.BindAspNetPage(CommandType.StoredProcedure, sqlStr, pId, DataList1, AspNetPager1);
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        // Page_Load has already bound the list with the old index before this event runs, so it is
        // bound again for the new page.
        bindData();
    }
}
