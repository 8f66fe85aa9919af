/*
 * Lists records from the PROC_PRO_SELECT_TZFL procedure in a paged DataList and deletes rows by
 * id. Both the pager and the delete path rebind through bindData.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_pages_fwxmlist : System.Web.UI.Page
{
    public int pId = 0;


    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngPages.aspxMngTitle;
        // The list binds on every request, including postbacks.
        bindData();
    }
    protected void bindData()
    {
        Bll.function fun = new Bll.function();
        SqlParameter[] prams = {};
        string pro = "PROC_PRO_SELECT_TZFL";
        fun.BindAspNetPage(CommandType.StoredProcedure, pro, prams, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        // Reassigns the current index, then rebinds so the DataList shows the page the pager now
        // points at.
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;

        bindData();
    }

    public void del(object sender, CommandEventArgs e)
    {
       Hashtable param = new Hashtable(1);
        param.Add("id", e.CommandArgument.ToString());
        // The row id comes from the clicked control's CommandArgument. The list is rebound
        // afterwards so the deleted row disappears.
        sky.Up_Del(param, "删除", "", "PROC_PRO_TZFL_DEL");
        bindData();
 
    }
}
