/*
 * Lists download records in a paged grid that supports deleting rows. BindDownload asks
 * Bll.Download.Datalist for one page, sized by the pager control, binds it, and gives the total
 * count back to the pager. The pager reports page changes through AjaxChangedPage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Bll;
using Resources;
public partial class manage_Download_DownloadList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindDownload(1);
        }
    }
    private void BindDownload(int Newpage)
    {
        int totalcount = 0;
        GridDown.DataSource = Bll.Download.Datalist(Newpage, PageControlDigital2_1.PageSize, out totalcount);
        GridDown.DataBind();
        // The pager UI is reset only when page 1 is bound, for example on first load. RecordCount
        // is refreshed on every bind.
        if (Newpage == 1) PageControlDigital2_1.ResetUI(Newpage, totalcount);
        PageControlDigital2_1.RecordCount = totalcount;
    }
    protected void PageControlDigital2_1_AjaxChangedPage(object sender, EventArgs e)
    {
        BindDownload(PageControlDigital2_1.NewPageIndex); 
    }
    protected void GridDown_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridViewRow grow = GridDown.Rows[e.RowIndex];

        Model.Db_DownLoad downmodel = new Model.Db_DownLoad();
        // The record id comes from the lblid label in the row. After a successful delete, the
        // current page is bound again.
        downmodel.ID = int.Parse(((Label)grow.FindControl("lblid")).Text);
        if (Bll.Download.Del(downmodel))
        {    
           BindDownload(PageControlDigital2_1.CurrentPageIndex);
        }
    }
    protected void GridDown_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Cell 6 gets a confirm dialog; when the user declines, returning false cancels the
            // click.
            e.Row.Cells[6].Attributes.Add("onclick", "return confirm('是否确认删除Y/N?');");
        }
    }
}
