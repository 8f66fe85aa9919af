/*
 * Lists product comments through a paging helper and lets an administrator delete, enable or
 * disable the checked ones. Every request rebinds the list before any button handler runs. Each
 * handler reads the comma-joined ids of the posted chkOne checkboxes and passes them, with the
 * same table name, to the comment logic.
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

public partial class manage_Product_ProductComment : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    comment bll = new comment();
    string tbName = "web_commentProduct";

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngComment.mng_title;
        bindData();
    }

    protected void bindData()
    {
        string StrCommand = "spCommentProMng";
        int recordCount = 0;
        fun.BindAspNetPage(System.Data.CommandType.StoredProcedure, StrCommand, recordCount, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {
        // Checkboxes sharing the name chkOne post as one comma-separated string such as "3,7,9";
        // with none checked the value is null, and the delete is reported as failed.
        string idList = Request.Form["chkOne"];
        int i = idList == null ? 0 : bll.DeleteMulti(idList, tbName);
        // Only a return of exactly 1 counts as success, and the user is then sent back to the
        // referring page.
        if (i == 1)
            fun.alertMsg(Resources.mngComment.delete_OK, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngComment.delete_Err);
    }
    protected void btnStateOpen_Click(object sender, EventArgs e)
    {
        string idList = Request.Form["chkOne"];
        // chgState returns "1" on success and otherwise a message, which is shown as the error;
        // true here enables the comments, false in btnStateStop_Click disables them.
        string i = idList == null ? Resources._public.paramErr : bll.chgState(idList, true, tbName);
        if (i == "1")
            fun.alertMsg(Resources.mngComment.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(i);
    }
    protected void btnStateStop_Click(object sender, EventArgs e)
    {
        string idList = Request.Form["chkOne"];
        string i = idList == null ? Resources._public.paramErr : bll.chgState(idList, false, tbName);
        if (i == "1")
            fun.alertMsg(Resources.mngComment.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(i);
    }
}
