/*
 * Lists news comments from the spCommentNewsMng procedure with paging, and applies delete and
 * publish-state changes to the comments ticked in the list. Each action reads the checked ids and
 * calls Bll.comment against web_commentNews. It then either alerts success and returns to the
 * referring page or goes back with an error.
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
using FredCK.FCKeditorV2;


public partial class manage_news_newsComment : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.comment bll = new Bll.comment();
    string tbName = "web_commentNews";

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Master.Page.Header.Title = Resources.mngComment.mng_title;
        // Binding runs on every request, postbacks included, before any button or pager event
        // handler.
        bindData();
    }
    protected void bindData()
    {
        string procName = "spCommentNewsMng";
        int parentId = 0;

        fun.BindAspNetPage(CommandType.StoredProcedure, procName, parentId, DataList1, AspNetPager1);
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {
        // Checkboxes that share the name chkOne post one combined value that ASP.NET joins with
        // commas, for example "3,8"; with none ticked the value is null and nothing is deleted.
        string strIdList = Request.Form["chkOne"];
        int result = strIdList == null ? 0 : bll.DeleteMulti(strIdList, tbName);
        if (result == 1)
            fun.alertMsg(Resources.mngComment.delete_OK, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngComment.delete_Err);
    }

    //修改发布状态
    protected void btnStateOpen_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        // chgState returns a string. "1" means success, and any other text is shown to the user as
        // the error. A missing selection shows the shared paramErr message without calling the
        // business layer.
        string result = strList == null ? Resources._public.paramErr : bll.chgState(strList, true, tbName);
        if (result == "1")
            fun.alertMsg(Resources.mngComment.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(result);
    }
    protected void btnStateStop_Click(object sender, EventArgs e)
    {
        string strList = Request.Form["chkOne"];
        string result = strList == null ? Resources._public.paramErr : bll.chgState(strList, false, tbName);
        if (result == "1")
            fun.alertMsg(Resources.mngComment.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(result);
    }
}
