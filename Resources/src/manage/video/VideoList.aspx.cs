/*
 * Lists video entries a page at a time, filtered by a catalog id, and deletes them one at a time
 * or in bulk. The first load fills the catalog dropdown from the pId query value. Every request
 * then rebinds the list with spVideoInfo, using the dropdown selection over the query value when
 * one is picked.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_video_VideoList : System.Web.UI.Page
{
   Bll.function fun=new Bll.function();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Falls back to 28 when the query has no pId; a non-numeric pId makes int.Parse throw.
            int pId = 28;
            if (Request.QueryString["pId"] != null) pId = int.Parse(Request.QueryString["pId"]);
            fun.bindDdl(ddlMid, pId, 0, Resources.mngNews.catalog_Show, 0, "");
        }
        Master.Page.Header.Title = Resources.mngNews.aspxMngTitle;
        bindData();
    }
    protected void bindData()
    {
        string pro = "spVideoInfo";
        int pId = 0;
        if (Request.QueryString["pId"] != null) pId = int.Parse(Request.QueryString["pId"]);
        // The dropdown wins whenever it has a selection. Example: pId=5 in the query and a
        // selected item with value 7 gives 7.
        if (ddlMid != null && ddlMid.SelectedValue != "") pId = int.Parse(ddlMid.SelectedValue);
        fun.BindAspNetPage(CommandType.StoredProcedure, pro, pId, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }

    Bll.Video bll = new Bll.Video();
    protected void btnDel_Click(object sender, EventArgs e)
    {
        string ids = Request.Form["chkOne"];
        // With no ticked chkOne boxes the value is null and the error message shows; success is a
        // return of exactly 1.
        int i = ids == null ? 0 : bll.DeleteMulti(ids);
        if (i == 1)
            fun.alertMsg("删除成功", Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack("删除失败.");
    }
    protected void ddlMid_SelectedIndexChanged(object sender, EventArgs e)
    {
        bindData();
    }
    protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
    {
        if (e.CommandName == "delete")
        {
            // The row's data key, converted to a string, is passed as a single id to the same bulk
            // delete.
            int i = bll.DeleteMulti(Convert.ToString(DataList1.DataKeys[e.Item.ItemIndex]));
            if (i == 1)
                fun.alertMsg("删除成功.", Request.UrlReferrer.ToString());
            else
                fun.alertMsgBack("删除失败.");
        }
    }
    //为删除添加提示
    protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data rows hold the lkbDel button, so header, footer and separator rows are skipped
        // before FindControl is called.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            LinkButton l = (LinkButton)e.Item.FindControl("lkbDel");
            // The confirm result is returned to the click, so cancelling stops the postback and
            // the delete command never fires.
            l.Attributes.Add("onclick", "return confirm('你确定要删除当前记录吗?');");
        }
    }
}
