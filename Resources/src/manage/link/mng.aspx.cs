/*
 * Lists the ad links of one catalog page by page and applies bulk delete, enable or disable to the
 * rows the user ticked. Every request rebinds the list through the stored procedure spAdLinkMng,
 * filtered by the pId query value, and a page change rebinds it again. The three bulk buttons
 * share idList, which turns the posted chkOne values into a comma-joined list of integers before
 * the business object is called. getTyp and getCnt turn a row's type and file path into a label
 * and preview markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class manage_link_mng : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.adLink bll = new Bll.adLink();
    public function webFun = new function();

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.adLink.pageTitle;
        // Runs on postbacks too, so the list is bound before any button's click handler runs.
        bindData();
    }

    protected void bindData()
    {
        string sqlStr = "spAdLinkMng";
        int pid = 0;
        // A missing pId gives 0; a non-numeric pId makes int.Parse throw.
        if (Request.QueryString["pId"] != null) pid = int.Parse(Request.QueryString["pId"]);
        fun.BindAspNetPage(CommandType.StoredProcedure, sqlStr, pid, DataList1, AspNetPager1);
    }

    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }

    protected void btnDel_Click(object sender, EventArgs e)
    {
        // chkOne holds the checked ids joined by commas; with nothing checked it is null and nothing is deleted.
        string strId = Request.Form["chkOne"] == null ? null : idList(Request.Form["chkOne"]);
        // Without a selection no call is made and the result 0 leads to the error message.
        int resultCode = strId == null ? 0 : bll.delMul(strId);
        // Only a result of exactly 1 counts as success.
        if (resultCode == 1) fun.alertMsg(Resources.adLink.delete_OK);
        else fun.alertMsgBack(Resources.adLink.delete_Err);
    }

    protected void btnStateOpen_Click(object sender, EventArgs e)
    {
        string strId = Request.Form["chkOne"] == null ? null : idList(Request.Form["chkOne"]);
        int resultCode = strId == null ? 0 : bll.chgState(strId, true);
        // On success the alert returns to the referring URL, keeping its query string such as the
        // catalog filter.
        if (resultCode == 1) fun.alertMsg(Resources.adLink.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.adLink.mng_chgState_Err);
    }

    protected void btnStateStop_Click(object sender, EventArgs e)
    {
        string strId = Request.Form["chkOne"] == null ? null : idList(Request.Form["chkOne"]);
        int resultCode = strId == null ? 0 : bll.chgState(strId, false);
        if (resultCode == 1) fun.alertMsg(Resources.adLink.mng_chgState_Ok, Request.UrlReferrer.ToString());
        else fun.alertMsgBack(Resources.adLink.mng_chgState_Err);
    }

    private string idList(string strId)
    {
        // Each part is parsed and printed again, so " 3, 12" becomes "3,12"; any part that is not
        // an integer throws, and nothing is sent on.
        string[] parts = strId.Split(',');
        for (int i = 0; i < parts.Length; i++) parts[i] = int.Parse(parts[i].Trim()).ToString();
        return string.Join(",", parts);
    }

    /// <summary>
    /// Returns a fixed label for each of the three link types, and an empty string for any other
    /// value.
    /// </summary>
    public string getTyp(string str)
    {
        string re = "";
        switch (str)
        {
            case "txt":
                re = "文字链接";
                break;
            case "pic":
                re = "图片链接";
                break;
            case "flash":
                re = "flash链接";
                break;
            default:
                break;
        }
        return re;
    }

    /// <summary>
    /// A text link returns its text as is. A picture link returns an img tag 60 pixels high whose
    /// src is fun.pagesIconPath followed by the stored path. A flash link returns an object element
    /// with a nested embed, both 50 pixels high and pointing at that same path. Any other type
    /// returns an empty string.
    /// </summary>
    public string getCnt(string typ, string txt, string fPth)
    {
        string re = "";
        switch (typ)
        {
            case "txt":
                re = txt;
                break;
            case "pic":
                re = "<img src='" + fun.pagesIconPath + fPth + "' height='60'/>";
                break;
            case "flash":
                re = "<object classid=\"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" codebase=\"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,29,0\" height=\"50\">";
                re += "<param name=\"movie\" value=\"" + fun.pagesIconPath + fPth + "\" />";
                re += "<param name=\"quality\" value=\"high\" />";
                re += "<embed src=\"" + fun.pagesIconPath + fPth + "\" quality=\"high\" pluginspage=\"http://www.macromedia.com/go/getflashplayer\" type=\"application/x-shockwave-flash\" height=\"50\" />";
                re += "</object>";
                break;
            default:
                break;
        }
        return re;
    }
}
