/*
 * Lists administrators in pages. bindData passes the spAdminMng stored procedure and type 0 to
 * fun.BindAspNetPage, together with DataList1 and AspNetPager1. Binding runs on every request and
 * again after each page change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_system_adminMng : System.Web.UI.Page
{
    public Bll.function fun = new Bll.function();
    public Bll.function func = new Bll.function();
    Bll.news bll = new Bll.news();
    protected void Page_Load(object sender, EventArgs e)
    {
        // This binding also runs on postbacks, not just the first request.
        bindData();
        Master.Page.Header.Title = Resources.webSet.admin_mng_title;
    }
    protected void bindData()
    {
        string sp = "spAdminMng";
        int type = 0;
        fun.BindAspNetPage(System.Data.CommandType.StoredProcedure, sp, type, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        // This rebinding fills DataList1 for the page that AspNetPager1 now points at.
        bindData();
    }
}
