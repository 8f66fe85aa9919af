/*
 * Admin list of person members that rebinds the pager-backed list from spMemPersonMng on every
 * request. Five buttons pass the raw checked ids from the chkOne form field to Bll.memPerson for
 * bulk delete, enable or disable, and recommend on or off. Each button treats only a result of
 * exactly 1 as success and then returns to the referring page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;

public partial class manage_memPerson_mng : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.memPerson bll = new Bll.memPerson();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngMemPerson.aspxMngTitle;

        // Bound on every request, postbacks included, so the pager and the buttons act on current
        // rows.
        bindData();
    }

    protected void bindData()
    {
        string sp_name = "spMemPersonMng";
        // The extra argument is always 0 here; this list takes no filter from the query string.
        fun.BindAspNetPage(System.Data.CommandType.StoredProcedure, sp_name, 0, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }

    protected void btnDel_Click(object sender, EventArgs e)
    {
        // chkOne holds all checked values joined by commas and is passed on unchanged; with
        // nothing checked it is null, and failure is reported without a call.
        string id = Request.Form["chkOne"];
        int resId = id == null ? 0 : bll.delMulti(id);

        // Request.UrlReferrer is null when the request has no referrer, and ToString then throws.
        if (resId == 1) fun.alertMsg(Resources.mngMemPerson.delete_OK, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.mngMemPerson.delete_Err);
    }
    protected void btnStateOpen_Click(object sender, EventArgs e)
    {
        string id = Request.Form["chkOne"];
        int resId = id == null ? 0 : bll.chgState(id, true);

        if (resId == 1) fun.alertMsg(Resources.mngMemPerson.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.mngMemPerson.mng_chgState_Err);
    }
    protected void btnStateStop_Click(object sender, EventArgs e)
    {
        string id = Request.Form["chkOne"];
        int resId = id == null ? 0 : bll.chgState(id, false);

        if (resId == 1) fun.alertMsg(Resources.mngMemPerson.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.mngMemPerson.mng_chgState_Err);
    }

    protected void btnRmdOpen_Click(object sender, EventArgs e)
    {
        string id = Request.Form["chkOne"];
        // The recommend buttons reuse the state-change messages.
        int resId = id == null ? 0 : bll.chgRecommend(id, true);

        if (resId == 1) fun.alertMsg(Resources.mngMemPerson.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.mngMemPerson.mng_chgState_Err);
    }
    protected void btnRmdStop_Click(object sender, EventArgs e)
    {
        string id = Request.Form["chkOne"];
        int resId = id == null ? 0 : bll.chgRecommend(id, false);

        if (resId == 1) fun.alertMsg(Resources.mngMemPerson.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.mngMemPerson.mng_chgState_Err);
    }
}
