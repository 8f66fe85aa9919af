/*
 * Lists news articles from spNewsMng with paging and bulk actions, filtered by a catalog taken
 * from the query string or the ddlMid dropdown. Page_Load fills the dropdown once and binds the
 * list on every request; the dropdown change and pager events bind again. The delete, publish,
 * recommend and home-page buttons each send the ticked chkOne ids, with an on or off flag, to
 * Bll.news, where a result of 1 means success. Success returns to the referring URL so the filter
 * and page stay; failure goes back with an error.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class manage_news_newsMng : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.news bll = new Bll.news();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //初始化pId
            int pId = 0;
            // A missing pId means 0, and bindData reads the same value again on every bind.
            if (Request.QueryString["pId"] != null)
                pId = int.Parse(Request.QueryString["pId"]);
            // The dropdown is filled only on the first request, so its selection survives
            // postbacks and can drive the filter.
            fun.bindDdl(ddlMid, pId, 0, Resources.mngNews.catalog_Show, 0, "");
        }
        this.Master.Page.Header.Title = Resources.mngNews.aspxMngTitle;
        bindData();
    }
    protected void bindData()
    {
        string procName = "spNewsMng";
        int pId = 0;
        if (Request.QueryString["pId"] != null)
            pId = int.Parse(Request.QueryString["pId"]);
        // A selected catalog other than blank or "0" overrides the query-string pId. For example,
        // ?pId=5 with catalog 9 selected lists catalog 9, while a selected value of 0 falls back
        // to 5.
        if (ddlMid != null && ddlMid.SelectedValue != "" && ddlMid.SelectedValue != "0")
            pId = int.Parse(ddlMid.SelectedValue);
        fun.BindAspNetPage(CommandType.StoredProcedure, procName, pId, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }

    //删除
    protected void btnDel_Click(object sender, EventArgs e)
    {
        // ASP.NET joins the values of every ticked chkOne box with commas, such as "4,9,15". With
        // none ticked the value is null, which gives 0 and the error alert without calling the
        // business layer.
        string strIdList = Request.Form["chkOne"];
        int result = strIdList == null ? 0 : bll.delMul(strIdList);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.delete_OK, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.delete_Err);
    }

    //修改发布状态
    protected void btnStateOpen_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        int result = strList == null ? 0 : bll.chgState(strList, true);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.mng_chgState_Err);
    }
    protected void btnStateStop_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        int result = strList == null ? 0 : bll.chgState(strList, false);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.mng_chgState_Err);
    }

    //修改推荐状态
    protected void btnRmdOpen_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        // The recommend and home-page buttons reuse the publish-state messages for both success
        // and failure.
        int result = strList == null ? 0 : bll.chgRecommend(strList, true);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.mng_chgState_Err);
    }
    protected void btnRmdStop_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        int result = strList == null ? 0 : bll.chgRecommend(strList, false);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.mng_chgState_Err);
    }
    //修改首页发布
    protected void btnIndexOpen_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        int result = strList == null ? 0 : bll.chgIndex(strList, true);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.mng_chgState_Err);
    }
    protected void btnIndexStop_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        int result = strList == null ? 0 : bll.chgIndex(strList, false);
        if (result == 1)
            fun.alertMsg(Resources.mngNews.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngNews.mng_chgState_Err);
    }

    //catalog selected change
    protected void ddlMid_SelectedIndexChanged(object sender, EventArgs e)
    {
        bindData();
    }
}
