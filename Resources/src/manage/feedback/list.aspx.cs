/*
 * Lists feedback entries a page at a time and deletes them or switches their state in bulk. Every
 * request, postbacks included, rebinds the list through fun.BindAspNetPage with the spFeedbackMng
 * procedure. The bulk buttons read the ids of the ticked chkOne boxes from the posted form and
 * return to the referring page on success.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_feedback_list : System.Web.UI.Page
{
   Bll.function fun=new Bll.function();
   Bll.feedback bll = new Bll.feedback();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so the list is bound before any click handler runs.
        bindData();
    }
    protected void bindData()
    {
        string pro = "spFeedbackMng";
        int pId = 0;
        fun.BindAspNetPage(CommandType.StoredProcedure, pro, pId, rp1, AspNetPager1);  
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }
    protected void btnDel_Click(object sender, EventArgs e)
    {
        // Ticked boxes sharing the name chkOne post as one comma-separated string. With none
        // ticked the value is null and the count stays 0, which shows the error message.
        string ids = Request.Form["chkOne"];
        int i = ids == null ? 0 : bll.DeleteMulti(ids);
        // Only a return of exactly 1 counts as success; any other result from DeleteMulti leads to
        // the error message.
        if (i == 1)
            fun.alertMsg(Resources.mngFeedback.delete_OK, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngFeedback.delete_Err);
    }
    protected void btnStateOpen_Click(object sender, EventArgs e)
    {
        string ids = Request.Form["chkOne"];
        // true is passed here and false in the two handlers below; otherwise all three read the
        // ids and report the result the same way.
        int i = ids == null ? 0 : bll.chgState(ids, true);
        if (i == 1)
            fun.alertMsg(Resources.mngFeedback.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngFeedback.mng_chgState_Err);
    }
    protected void btnStateStop_Click(object sender, EventArgs e)
    {
        string ids = Request.Form["chkOne"];
        int i = ids == null ? 0 : bll.chgState(ids, false);
        if (i == 1)
            fun.alertMsg(Resources.mngFeedback.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngFeedback.mng_chgState_Err);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string ids = Request.Form["chkOne"];
        // Does the same work as the stop handler: chgState with false.
        int i = ids == null ? 0 : bll.chgState(ids, false);
        if (i == 1)
            fun.alertMsg(Resources.mngFeedback.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else
            fun.alertMsgBack(Resources.mngFeedback.mng_chgState_Err);
    }
}
