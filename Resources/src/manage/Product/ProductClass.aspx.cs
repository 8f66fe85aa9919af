/*
 * Manages a three-level product category tree in an ASP.NET Web Forms page: top-level classes
 * (parent id -1), middle classes under a chosen top class, and small classes under a chosen middle
 * class. Each level has its own grid, pager, entry form and add/edit/cancel buttons. The Enter
 * links store the chosen parent id in a hidden field (bigID or MidID), which the bind and add/edit
 * handlers later parse, so a level can only be bound after its parent has been entered. Opening a
 * row loads its values into the form through SQL queries and records its id in hiddenid, hiddenmid
 * or hiddensid for the edit handlers. The add, edit and delete handlers build a Db_ProClass with a
 * Statvalue of add, edit or del.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using SqlServerTask;
using Model;
using Bll;

public partial class manage_Product_ProductClass : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngProductClass.proList_sch_catalog;
        // Binds the top-level grid at page 1 only on the first request; postbacks keep the grid's
        // view-state rows, so row events read the rows the user clicked.
        if (!IsPostBack)
        {
            Bind_Big_Gridview(1);
        }
        // Attaches the client function chkWordsNum to each SEO box on every request, passing 240
        // for keyword boxes and 200 for description boxes plus a field label. The hardcoded ids
        // assume each box keeps its generated id under ContentPlaceHolder1 of the master page, so
        // renaming a box or the placeholder means editing these strings.
        txtSeoKeyB.Attributes.Add("onchange", "chkWordsNum(240,'ctl00_ContentPlaceHolder1_txtSeoKeyB','网页关键字')");
        txtSeoDesB.Attributes.Add("onchange", "chkWordsNum(200,'ctl00_ContentPlaceHolder1_txtSeoDesB','网页说明')");
        txtSeoKeyM.Attributes.Add("onchange", "chkWordsNum(240,'ctl00_ContentPlaceHolder1_txtSeoKeyM','网页关键字')");
        txtSeoDesM.Attributes.Add("onchange", "chkWordsNum(200,'ctl00_ContentPlaceHolder1_txtSeoDesM','网页说明')");
        txtSeoKeyS.Attributes.Add("onchange", "chkWordsNum(240,'ctl00_ContentPlaceHolder1_txtSeoKeyS','网页关键字')");
        txtSeoDesS.Attributes.Add("onchange", "chkWordsNum(200,'ctl00_ContentPlaceHolder1_txtSeoDesS','网页说明')");
    }
    #region 大类
    /// <summary>
    /// Builds a top-level Db_ProClass from the top-level form: ID 0, Statvalue add and aCid -1,
    /// which marks the top level. The name and SEO fields are trimmed, while the link, content and
    /// ten attribute texts are taken as typed.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Db_ProClass pclass = new Db_ProClass();
        pclass.aClsname = this.txtbig.Text.Trim();
        pclass.aUrl = this.txt_biglink.Text;
        pclass.aContent = this.txt_bigcontent.Text;

        pclass.seoTitle = txtSeoTitleB.Text.Trim();
        pclass.seoKey = txtSeoKeyB.Text.Trim();
        pclass.seoDes = txtSeoDesB.Text.Trim();

        pclass.aCid = -1;//大类的Cid


        pclass.ID = 0;
        pclass.Statvalue = "add";
        pclass.aProAtt1 = txt_proatt1.Text;
        pclass.aProAtt2 = txt_proatt2.Text;
        pclass.aProAtt3 = txt_proatt3.Text;
        pclass.aProAtt4 = txt_proatt4.Text;
        pclass.aProAtt5 = txt_proatt5.Text;
        pclass.aProAtt6 = txt_proatt6.Text;
        pclass.aProAtt7 = txt_proatt7.Text;
        pclass.aProAtt8 = txt_proatt8.Text;
        pclass.aProAtt9 = txt_proatt9.Text;
        pclass.aProAtt10 = txt_proatt10.Text;
        pclass.aCid = -1;
    }

    /// <summary>
    /// Fills the top-level grid with one page from Bll.ProductClass.Proclasslist, using -1 as the
    /// parent id to select top classes and the pager's PageSize; the total comes back through the
    /// out parameter allcount.
    /// </summary>
    private void Bind_Big_Gridview(int newpage)
    {
        int allcount = 0;//总记录数
        int classid = -1;//显示大类

        this.Big_Grid.DataSource = Bll.ProductClass.Proclasslist(newpage, this.PageControlDigital2_1.PageSize, out allcount, classid);
        this.Big_Grid.DataBind();
        // ResetUI runs only when page 1 is bound (first load, a return while on page 1, or a pager
        // move to page 1); binding any other page only refreshes RecordCount.
        if (newpage == 1)
            this.PageControlDigital2_1.ResetUI(newpage, allcount);
        this.PageControlDigital2_1.RecordCount = allcount;
    }

    /// <summary>
    /// Builds a del request for the clicked top-level row: the id is parsed from the row's lblid
    /// label, every text field is blanked and aCid is -1. A non-numeric label text makes int.Parse
    /// throw.
    /// </summary>
    protected void Big_Grid_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridViewRow gr = this.Big_Grid.Rows[e.RowIndex];
        Db_ProClass dpclass = new Db_ProClass();
        dpclass.aUrl = "";
        dpclass.aContent = "";
        dpclass.aClsname = "";
        dpclass.seoTitle = "";
        dpclass.seoKey = "";
        dpclass.seoDes = "";
        dpclass.aCid = -1;//大类的Cid

        dpclass.ID = int.Parse(((Label)gr.FindControl("lblid")).Text);
        dpclass.Statvalue = "del";

        dpclass.aProAtt1 = "";
        dpclass.aProAtt2 = "";
        dpclass.aProAtt3 = "";
        dpclass.aProAtt4 = "";
        dpclass.aProAtt5 = "";
        dpclass.aProAtt6 = "";
        dpclass.aProAtt7 = "";
        dpclass.aProAtt8 = "";
        dpclass.aProAtt9 = "";
        dpclass.aProAtt10 = "";
        dpclass.aCid = -1;//大类的Cid
    }




    /// <summary>
    /// Rebinds the top grid at the page index the pager reports after an asynchronous page change.
    /// </summary>
    protected void PageControlDigital2_1_AjaxChangedPage(object sender, EventArgs e)
    {
        Bind_Big_Gridview(this.PageControlDigital2_1.NewPageIndex);
    }

    #region 大类编辑
    /// <summary>
    /// For the open command, clears the top form, switches it to edit mode (Add hidden, Edit and
    /// Cancel shown) and stores the row id in hiddenid for bnt_bigedit_Click.
    /// </summary>
    protected void Big_Grid_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "open")
        {
            Statvalue();
            this.bnt_bigadd.Visible = false;
            bnt_bigedit.Visible = true;
            this.bnt_cancel.Visible = true;

            Db_ProClass pclass = new Db_ProClass();
            // CommandArgument must hold the row's numeric id; because it is parsed to int first,
            // the query text below receives only a formatted integer.
            pclass.ID = int.Parse(e.CommandArgument.ToString());
            this.hiddenid.Value = pclass.ID.ToString();
            // Looks the id up in the V_BigPClass view first. A match fills every field, including
            // SEO and the ten attributes, from the columns bigname, aurl, seoTitle, seoKey,
            // seoDes, acontent and aproatt1 to aproatt10.
            string sql1 = string.Format("select * from V_BigPClass where id={0} order by id", pclass.ID); ;
            // ExecuteDataSet names its table V_BigPClass and Tables[0] takes it; if several rows
            // match, only the first is used.
            DataTable dt1 = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql1, "V_BigPClass").Tables[0];
            int reDt = dt1.Rows.Count;
            if (reDt >= 1)
            {
                txtbig.Text = dt1.Rows[0]["bigname"].ToString();
                txt_biglink.Text = dt1.Rows[0]["aurl"].ToString();
                txtSeoTitleB.Text = dt1.Rows[0]["seoTitle"].ToString();
                txtSeoKeyB.Text = dt1.Rows[0]["seoKey"].ToString();
                txtSeoDesB.Text = dt1.Rows[0]["seoDes"].ToString();
                txt_bigcontent.Text = dt1.Rows[0]["acontent"].ToString();
                txt_proatt1.Text = dt1.Rows[0]["aproatt1"].ToString();
                txt_proatt2.Text = dt1.Rows[0]["aproatt2"].ToString();
                txt_proatt3.Text = dt1.Rows[0]["aproatt3"].ToString();
                txt_proatt4.Text = dt1.Rows[0]["aproatt4"].ToString();
                txt_proatt5.Text = dt1.Rows[0]["aproatt5"].ToString();
                txt_proatt6.Text = dt1.Rows[0]["aproatt6"].ToString();
                txt_proatt7.Text = dt1.Rows[0]["aproatt7"].ToString();
                txt_proatt8.Text = dt1.Rows[0]["aproatt8"].ToString();
                txt_proatt9.Text = dt1.Rows[0]["aproatt9"].ToString();
                txt_proatt10.Text = dt1.Rows[0]["aproatt10"].ToString();
            }
            else
            {
                // Fallback when the view has no row: reads db_productclass and fills only name,
                // link and content. The SEO boxes keep whatever they held, since Statvalue does
                // not clear them. If this table has no row either, Rows[0] throws.
                string sql = string.Format("select * from db_productclass where id={0} order by id", pclass.ID); ;
                DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "db_productclass").Tables[0];
                txtbig.Text = dt.Rows[0]["aclsname"].ToString();
                txt_biglink.Text = dt.Rows[0]["aurl"].ToString();
                txt_bigcontent.Text = dt.Rows[0]["acontent"].ToString();
            }
        }
    }
    #endregion



    /// <summary>
    /// Leaves edit mode: shows Add, hides Edit and Cancel, and clears the top form and its message
    /// label.
    /// </summary>
    protected void bnt_cancel_Click(object sender, EventArgs e)
    {
        this.bnt_bigadd.Visible = true;
        bnt_bigedit.Visible = false;
        this.bnt_cancel.Visible = false;
        Label1.Text = string.Empty;
        Statvalue();
    }

    /// <summary>
    /// Builds an edit request from the top form for the id that the open command saved in hiddenid.
    /// An empty hiddenid (Edit clicked without opening a row) makes int.Parse throw. Unlike the add
    /// handler, this one does not trim the name.
    /// </summary>
    protected void bnt_bigedit_Click(object sender, EventArgs e)
    {
        Db_ProClass pclass = new Db_ProClass();

        pclass.aClsname = this.txtbig.Text;
        pclass.aUrl = this.txt_biglink.Text;
        pclass.aContent = this.txt_bigcontent.Text;
        pclass.aCid = -1;

        pclass.seoTitle = txtSeoTitleB.Text.Trim();
        pclass.seoKey = txtSeoKeyB.Text.Trim();
        pclass.seoDes = txtSeoDesB.Text.Trim();

        pclass.ID = int.Parse(this.hiddenid.Value);
        pclass.Statvalue = "edit";
        pclass.aProAtt1 = txt_proatt1.Text;
        pclass.aProAtt2 = txt_proatt2.Text;
        pclass.aProAtt3 = txt_proatt3.Text;
        pclass.aProAtt4 = txt_proatt4.Text;
        pclass.aProAtt5 = txt_proatt5.Text;
        pclass.aProAtt6 = txt_proatt6.Text;
        pclass.aProAtt7 = txt_proatt7.Text;
        pclass.aProAtt8 = txt_proatt8.Text;
        pclass.aProAtt9 = txt_proatt9.Text;
        pclass.aProAtt10 = txt_proatt10.Text;
        pclass.aCid = -1;
    }

    /// <summary>
    /// Clears the top form's name, link, content, ten attribute boxes and Label1; the three SEO
    /// boxes are left untouched.
    /// </summary>
    private void Statvalue()
    {
        this.txtbig.Text = string.Empty;
        this.txt_biglink.Text = string.Empty;
        this.txt_bigcontent.Text = string.Empty;
        this.txt_proatt1.Text = string.Empty;
        this.txt_proatt2.Text = string.Empty;
        this.txt_proatt3.Text = string.Empty;
        this.txt_proatt4.Text = string.Empty;
        this.txt_proatt5.Text = string.Empty;
        this.txt_proatt6.Text = string.Empty;
        this.txt_proatt7.Text = string.Empty;
        this.txt_proatt8.Text = string.Empty;
        this.txt_proatt9.Text = string.Empty;
        this.txt_proatt10.Text = string.Empty;
        this.Label1.Text = string.Empty;
    }


    #endregion


    /// <summary>
    /// For data rows only (header, footer and pager rows are skipped), adds a confirm prompt naming
    /// the class to the row's third cell.
    /// </summary>
    protected void Big_Grid_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // JavaScriptStringEncode escapes quotes and backslashes in the name, so it cannot end
            // the single-quoted confirm string early.
            string name = HttpUtility.JavaScriptStringEncode(((Label)e.Row.FindControl("lblname")).Text);

            // The resource texts are concatenated into the format string itself, so {0} is the
            // only placeholder and a brace in those texts would make string.Format throw. The
            // handler returns the confirm result, so answering No cancels the click.
            e.Row.Cells[2].Attributes.Add("onclick", string.Format("return confirm('" + Resources.mngProductClass.delConfirm1_1 + " {0}" + Resources.mngProductClass.delConfirm2 + "(Y/N)');", name));
        }
    }


    #region 中类
    /// <summary>
    /// Opens the middle level for a top-level row. The LinkButton's CommandArgument holds id,name,
    /// so "12,Tools" stores 12 in bigID and shows Tools on the return button. A name is cut at its
    /// first comma, and an argument with no comma makes strArr[1] throw. The middle form is then
    /// cleared, put in add mode and bound at page 1.
    /// </summary>
    protected void EnterMid_Click(object sender, EventArgs e)
    {
        this.Panmid.Visible = true;

        LinkButton lbtn = (LinkButton)sender;
        string str = lbtn.CommandArgument;
        string[] strArr = str.Split(',');
        this.bigID.Value = strArr[0];
        this.bnt_returnbig.Text = strArr[1];
        Statvalue1();
        this.bnt_midedit.Visible = false;
        this.bnt_midcancel.Visible = false;
        this.bnt_midadd.Visible = true;

        Bind_Mid_Gridview(1);
    }

    /// <summary>
    /// Builds a middle-level add request whose parent aCid is the top-level id saved in bigID, with
    /// ID 0 and Statvalue add as at the top level.
    /// </summary>
    protected void bnt_midadd_Click(object sender, EventArgs e)
    {
        Db_ProClass pclass = new Db_ProClass();
        pclass.aClsname = this.txtmid.Text;
        pclass.aUrl = this.txt_midurl.Text;
        pclass.aContent = this.txt_midcontent.Text;
        pclass.aCid = int.Parse(this.bigID.Value);

        pclass.seoTitle = txtSeoTitleM.Text.Trim();
        pclass.seoKey = txtSeoKeyM.Text.Trim();
        pclass.seoDes = txtSeoDesM.Text.Trim();

        pclass.ID = 0;
        pclass.Statvalue = "add";
        pclass.aProAtt1 = txt_midproatt1.Text;
        pclass.aProAtt2 = txt_midproatt2.Text;
        pclass.aProAtt3 = txt_midproatt3.Text;
        pclass.aProAtt4 = txt_midproatt4.Text;
        pclass.aProAtt5 = txt_midproatt5.Text;
        pclass.aProAtt6 = txt_midproatt6.Text;
        pclass.aProAtt7 = txt_midproatt7.Text;
        pclass.aProAtt8 = txt_midproatt8.Text;
        pclass.aProAtt9 = txt_midproatt9.Text;
        pclass.aProAtt10 = txt_midproatt10.Text;
    }

    /// <summary>
    /// Same as the middle add handler, but with Statvalue edit and the id that Mid_Grid_RowCommand
    /// stored in hiddenmid.
    /// </summary>
    protected void bnt_midedit_Click(object sender, EventArgs e)
    {
        Db_ProClass pclass = new Db_ProClass();

        pclass.aClsname = this.txtmid.Text;
        pclass.aUrl = this.txt_midurl.Text;
        pclass.aContent = this.txt_midcontent.Text;
        pclass.aCid = int.Parse(this.bigID.Value);

        pclass.seoTitle = txtSeoTitleM.Text.Trim();
        pclass.seoKey = txtSeoKeyM.Text.Trim();
        pclass.seoDes = txtSeoDesM.Text.Trim();

        pclass.ID = int.Parse(this.hiddenmid.Value);
        pclass.Statvalue = "edit";
        pclass.aProAtt1 = txt_midproatt1.Text;
        pclass.aProAtt2 = txt_midproatt2.Text;
        pclass.aProAtt3 = txt_midproatt3.Text;
        pclass.aProAtt4 = txt_midproatt4.Text;
        pclass.aProAtt5 = txt_midproatt5.Text;
        pclass.aProAtt6 = txt_midproatt6.Text;
        pclass.aProAtt7 = txt_midproatt7.Text;
        pclass.aProAtt8 = txt_midproatt8.Text;
        pclass.aProAtt9 = txt_midproatt9.Text;
        pclass.aProAtt10 = txt_midproatt10.Text;
    }


    /// <summary>
    /// Returns the middle form to add mode and clears it.
    /// </summary>
    protected void bnt_midcancel_Click(object sender, EventArgs e)
    {
        Statvalue1();
        this.bnt_midadd.Visible = true;
        this.bnt_midcancel.Visible = false;
        this.bnt_midedit.Visible = false;
    }

    /// <summary>
    /// Clears the middle form and miderror, leaving the three middle SEO boxes as they are.
    /// </summary>
    private void Statvalue1()
    {
        this.txtmid.Text = string.Empty;
        this.txt_midcontent.Text = string.Empty;
        this.txt_midurl.Text = string.Empty;
        this.txt_midproatt1.Text = string.Empty;
        this.txt_midproatt2.Text = string.Empty;
        this.txt_midproatt3.Text = string.Empty;
        this.txt_midproatt4.Text = string.Empty;
        this.txt_midproatt5.Text = string.Empty;
        this.txt_midproatt6.Text = string.Empty;
        this.txt_midproatt7.Text = string.Empty;
        this.txt_midproatt8.Text = string.Empty;
        this.txt_midproatt9.Text = string.Empty;
        this.txt_midproatt10.Text = string.Empty;
        this.miderror.Text = string.Empty;
    }

    /// <summary>
    /// Binds one page of middle classes whose parent is bigID. bigID is set only by EnterMid_Click,
    /// so an empty value makes int.Parse throw.
    /// </summary>
    private void Bind_Mid_Gridview(int newpage)
    {
        int allcount = 0;//总记录数
        int classid = int.Parse(this.bigID.Value);//所属大类

        this.Mid_Grid.DataSource = Bll.ProductClass.Proclasslist(newpage, this.PageControlDigital2_2.PageSize, out allcount, classid);
        this.Mid_Grid.DataBind();
        if (newpage == 1)
            this.PageControlDigital2_2.ResetUI(newpage, allcount);
        this.PageControlDigital2_2.RecordCount = allcount;
    }

    /// <summary>
    /// Rebinds the middle grid at the page the pager reports after an asynchronous page change.
    /// </summary>
    protected void PageControlDigital2_2_AjaxChangedPage(object sender, EventArgs e)
    {
        Bind_Mid_Gridview(this.PageControlDigital2_2.NewPageIndex);
    }

    /// <summary>
    /// Goes back to the top level: clears the top form, puts it in add mode and rebinds the top
    /// grid at the pager's current page rather than page 1, so ResetUI is skipped unless that page
    /// is 1.
    /// </summary>
    protected void bnt_returnbig_Click(object sender, EventArgs e)
    {
        Statvalue();
        this.bnt_bigadd.Visible = true;
        bnt_bigedit.Visible = false;
        this.bnt_cancel.Visible = false;

        Bind_Big_Gridview(this.PageControlDigital2_1.CurrentPageIndex);
    }


    /// <summary>
    /// Adds the same confirm prompt as the top grid, using the middle-level text delConfirm1_2.
    /// </summary>
    protected void Mid_Grid_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string name = HttpUtility.JavaScriptStringEncode(((Label)e.Row.FindControl("lblname")).Text);

            e.Row.Cells[2].Attributes.Add("onclick", string.Format("return confirm('" + Resources.mngProductClass.delConfirm1_2 + " {0}" + Resources.mngProductClass.delConfirm2 + "(Y/N)');", name));
        }
    }

    /// <summary>
    /// Builds a delete request for a middle row, taking the id from lblid; unlike the top level,
    /// aCid is 0 here.
    /// </summary>
    protected void Mid_Grid_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridViewRow gr = this.Mid_Grid.Rows[e.RowIndex];
        Db_ProClass dpclass = new Db_ProClass();
        dpclass.aClsname = "";
        dpclass.aUrl = "";
        dpclass.aContent = "";
        dpclass.aCid = 0;

        dpclass.seoTitle = "";
        dpclass.seoKey = "";
        dpclass.seoDes = "";

        dpclass.ID = int.Parse(((Label)gr.FindControl("lblid")).Text);
        dpclass.Statvalue = "del";

        dpclass.aProAtt1 = "";
        dpclass.aProAtt2 = "";
        dpclass.aProAtt3 = "";
        dpclass.aProAtt4 = "";
        dpclass.aProAtt5 = "";
        dpclass.aProAtt6 = "";
        dpclass.aProAtt7 = "";
        dpclass.aProAtt8 = "";
        dpclass.aProAtt9 = "";
        dpclass.aProAtt10 = "";
        dpclass.aCid = 0;
    }

    /// <summary>
    /// Open command for the middle grid: runs the same two-step lookup as the top level and stores
    /// the id in hiddenmid. The middle SEO boxes are filled in the order description, key, title,
    /// which does not change the result.
    /// </summary>
    protected void Mid_Grid_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "open")
        {
            Statvalue1();
            this.bnt_midadd.Visible = false;
            this.bnt_midcancel.Visible = true;
            this.bnt_midedit.Visible = true;

            Db_ProClass pclass = new Db_ProClass();
            pclass.ID = int.Parse(e.CommandArgument.ToString());
            this.hiddenmid.Value = pclass.ID.ToString();

            string sql1 = string.Format("select * from V_BigPClass where id={0} order by id", pclass.ID); ;
            DataTable dt1 = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql1, "V_BigPClass").Tables[0];
            int reDt = dt1.Rows.Count;
            if (reDt >= 1)
            {
                txtmid.Text = dt1.Rows[0]["bigname"].ToString();
                txt_midurl.Text = dt1.Rows[0]["aurl"].ToString();
                txtSeoDesM.Text = dt1.Rows[0]["seoDes"].ToString();
                txtSeoKeyM.Text = dt1.Rows[0]["seoKey"].ToString();
                txtSeoTitleM.Text = dt1.Rows[0]["seoTitle"].ToString();
                txt_midcontent.Text = dt1.Rows[0]["acontent"].ToString();
                txt_midproatt1.Text = dt1.Rows[0]["aproatt1"].ToString();
                txt_midproatt2.Text = dt1.Rows[0]["aproatt2"].ToString();
                txt_midproatt3.Text = dt1.Rows[0]["aproatt3"].ToString();
                txt_midproatt4.Text = dt1.Rows[0]["aproatt4"].ToString();
                txt_midproatt5.Text = dt1.Rows[0]["aproatt5"].ToString();
                txt_midproatt6.Text = dt1.Rows[0]["aproatt6"].ToString();
                txt_midproatt7.Text = dt1.Rows[0]["aproatt7"].ToString();
                txt_midproatt8.Text = dt1.Rows[0]["aproatt8"].ToString();
                txt_midproatt9.Text = dt1.Rows[0]["aproatt9"].ToString();
                txt_midproatt10.Text = dt1.Rows[0]["aproatt10"].ToString();
            }
            else
            {
                // Falls back to db_productclass and fills only name, link and content; Rows[0]
                // throws if the id is missing there too.
                string sql = string.Format("select * from db_productclass where id={0} order by id", pclass.ID); ;
                DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "db_productclass").Tables[0];
                txtmid.Text = dt.Rows[0]["aclsname"].ToString();
                txt_midurl.Text = dt.Rows[0]["aurl"].ToString();
                txt_midcontent.Text = dt.Rows[0]["acontent"].ToString();
            }
        }
    }
    #endregion


    #region 小类
    /// <summary>
    /// Opens the small level for a middle row. The id,name argument is split as in EnterMid_Click,
    /// and MidID receives the middle id. The top-level name already on bnt_returnbig is copied to
    /// bnt_retrunbig1, so both ancestors are shown. Unlike EnterMid_Click, this handler changes no
    /// panel's visibility.
    /// </summary>
    protected void EnterSid_Click(object sender, EventArgs e)
    {
        LinkButton lbtn = (LinkButton)sender;
        string str = lbtn.CommandArgument;
        string[] strArr = str.Split(',');
        this.MidID.Value = strArr[0];
        this.bnt_returnmid.Text = strArr[1];
        this.bnt_retrunbig1.Text = this.bnt_returnbig.Text;

        Statvalue2();
        this.bnt_sidedit.Visible = false;
        this.bnt_sidcancel.Visible = false;
        this.bnt_sidadd.Visible = true;

        Bind_Sid_Gridview(1);
    }

    /// <summary>
    /// Builds a small-level add request whose parent aCid is the middle id saved in MidID.
    /// </summary>
    protected void bnt_sidadd_Click(object sender, EventArgs e)
    {
        Db_ProClass pclass = new Db_ProClass();
        pclass.aClsname = this.txtsid.Text;
        pclass.aUrl = this.txt_sidurl.Text;
        pclass.aContent = this.txt_sidcontent.Text;
        pclass.aCid = int.Parse(this.MidID.Value);

        pclass.seoTitle = txtSeoTitleS.Text.Trim();
        pclass.seoKey = txtSeoKeyS.Text.Trim();
        pclass.seoDes = txtSeoDesS.Text.Trim();

        pclass.ID = 0;
        pclass.Statvalue = "add";
        pclass.aProAtt1 = txt_sidproatt1.Text;
        pclass.aProAtt2 = txt_sidproatt2.Text;
        pclass.aProAtt3 = txt_sidproatt3.Text;
        pclass.aProAtt4 = txt_sidproatt4.Text;
        pclass.aProAtt5 = txt_sidproatt5.Text;
        pclass.aProAtt6 = txt_sidproatt6.Text;
        pclass.aProAtt7 = txt_sidproatt7.Text;
        pclass.aProAtt8 = txt_sidproatt8.Text;
        pclass.aProAtt9 = txt_sidproatt9.Text;
        pclass.aProAtt10 = txt_sidproatt10.Text;
    }


    /// <summary>
    /// Adds the same confirm prompt as the other grids, using the small-level text delConfirm1_3.
    /// </summary>
    protected void Sid_Grid_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string name = HttpUtility.JavaScriptStringEncode(((Label)e.Row.FindControl("lblname")).Text);

            e.Row.Cells[2].Attributes.Add("onclick", string.Format("return confirm('" + Resources.mngProductClass.delConfirm1_3 + " {0}" + Resources.mngProductClass.delConfirm2 + "(Y/N)');", name));
        }
    }

    /// <summary>
    /// Open command for the small grid: runs the same view-then-table lookup and stores the id in
    /// hiddensid for bnt_sidedit_Click.
    /// </summary>
    protected void Sid_Grid_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "open")
        {
            Statvalue2();
            this.bnt_sidadd.Visible = false;
            this.bnt_sidcancel.Visible = true;
            this.bnt_sidedit.Visible = true;

            Db_ProClass pclass = new Db_ProClass();
            pclass.ID = int.Parse(e.CommandArgument.ToString());
            this.hiddensid.Value = pclass.ID.ToString();

            string sql1 = string.Format("select * from V_BigPClass where id={0} order by id", pclass.ID); ;
            DataTable dt1 = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql1, "V_BigPClass").Tables[0];
            int reDt = dt1.Rows.Count;
            if (reDt >= 1)
            {
                txtsid.Text = dt1.Rows[0]["bigname"].ToString();
                txt_sidurl.Text = dt1.Rows[0]["aurl"].ToString();

                txtSeoTitleS.Text = dt1.Rows[0]["seoTitle"].ToString();
                txtSeoKeyS.Text = dt1.Rows[0]["seoKey"].ToString();
                txtSeoDesS.Text = dt1.Rows[0]["seoDes"].ToString();

                txt_sidcontent.Text = dt1.Rows[0]["acontent"].ToString();
                txt_sidproatt1.Text = dt1.Rows[0]["aproatt1"].ToString();
                txt_sidproatt2.Text = dt1.Rows[0]["aproatt2"].ToString();
                txt_sidproatt3.Text = dt1.Rows[0]["aproatt3"].ToString();
                txt_sidproatt4.Text = dt1.Rows[0]["aproatt4"].ToString();
                txt_sidproatt5.Text = dt1.Rows[0]["aproatt5"].ToString();
                txt_sidproatt6.Text = dt1.Rows[0]["aproatt6"].ToString();
                txt_sidproatt7.Text = dt1.Rows[0]["aproatt7"].ToString();
                txt_sidproatt8.Text = dt1.Rows[0]["aproatt8"].ToString();
                txt_sidproatt9.Text = dt1.Rows[0]["aproatt9"].ToString();
                txt_sidproatt10.Text = dt1.Rows[0]["aproatt10"].ToString();
            }
            else
            {
                // Falls back to db_productclass and fills only name, link and content; Rows[0]
                // throws if the id is missing there too.
                string sql = string.Format("select * from db_productclass where id={0} order by id", pclass.ID); ;
                DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "db_productclass").Tables[0];
                txtsid.Text = dt.Rows[0]["aclsname"].ToString();
                txt_sidurl.Text = dt.Rows[0]["aurl"].ToString();
                txt_sidcontent.Text = dt.Rows[0]["acontent"].ToString();
            }
        }
    }

    /// <summary>
    /// Builds a delete request for a small row, taking the id from lblid, with aCid 0 and every
    /// text field blank.
    /// </summary>
    protected void Sid_Grid_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridViewRow gr = this.Sid_Grid.Rows[e.RowIndex];
        Db_ProClass dpclass = new Db_ProClass();
        dpclass.aClsname = "";
        dpclass.aUrl = "";
        dpclass.aContent = "";
        dpclass.aCid = 0;

        dpclass.seoTitle = "";
        dpclass.seoKey = "";
        dpclass.seoDes = "";

        dpclass.ID = int.Parse(((Label)gr.FindControl("lblid")).Text);
        dpclass.Statvalue = "del";

        dpclass.aProAtt1 = "";
        dpclass.aProAtt2 = "";
        dpclass.aProAtt3 = "";
        dpclass.aProAtt4 = "";
        dpclass.aProAtt5 = "";
        dpclass.aProAtt6 = "";
        dpclass.aProAtt7 = "";
        dpclass.aProAtt8 = "";
        dpclass.aProAtt9 = "";
        dpclass.aProAtt10 = "";
    }

    /// <summary>
    /// Rebinds the small grid at the page the pager reports after an asynchronous page change.
    /// </summary>
    protected void PageControlDigital2_3_AjaxChangedPage(object sender, EventArgs e)
    {
        Bind_Sid_Gridview(this.PageControlDigital2_3.NewPageIndex);
    }

    /// <summary>
    /// Clears the small form and siderror, leaving the three small SEO boxes as they are.
    /// </summary>
    private void Statvalue2()
    {
        this.txtsid.Text = string.Empty;
        this.txt_sidurl.Text = string.Empty;
        this.txt_sidcontent.Text = string.Empty;
        this.txt_sidproatt1.Text = string.Empty;
        this.txt_sidproatt2.Text = string.Empty;
        this.txt_sidproatt3.Text = string.Empty;
        this.txt_sidproatt4.Text = string.Empty;
        this.txt_sidproatt5.Text = string.Empty;
        this.txt_sidproatt6.Text = string.Empty;
        this.txt_sidproatt7.Text = string.Empty;
        this.txt_sidproatt8.Text = string.Empty;
        this.txt_sidproatt9.Text = string.Empty;
        this.txt_sidproatt10.Text = string.Empty;
        this.siderror.Text = string.Empty;

    }

    /// <summary>
    /// Returns the small form to add mode and clears it.
    /// </summary>
    protected void bnt_sidcancel_Click(object sender, EventArgs e)
    {
        Statvalue2();
        this.bnt_sidadd.Visible = true;
        this.bnt_sidcancel.Visible = false;
        this.bnt_sidedit.Visible = false;
    }

    /// <summary>
    /// Binds one page of small classes whose parent is MidID, using the third pager; ResetUI
    /// follows the same page-1 rule as the other levels.
    /// </summary>
    private void Bind_Sid_Gridview(int newpage)
    {
        int allcount = 0;//总记录数
        int classid = int.Parse(this.MidID.Value);

        this.Sid_Grid.DataSource = Bll.ProductClass.Proclasslist(newpage, this.PageControlDigital2_3.PageSize, out allcount, classid);
        this.Sid_Grid.DataBind();
        if (newpage == 1)
            this.PageControlDigital2_3.ResetUI(newpage, allcount);
        this.PageControlDigital2_3.RecordCount = allcount;
    }

    /// <summary>
    /// Builds an edit request for the small class saved in hiddensid, with parent MidID; unlike the
    /// other add and edit handlers, it sets no SEO fields.
    /// </summary>
    protected void bnt_sidedit_Click(object sender, EventArgs e)
    {
        Db_ProClass pclass = new Db_ProClass();
        pclass.aClsname = this.txtsid.Text;
        pclass.aUrl = this.txt_sidurl.Text;
        pclass.aContent = this.txt_sidcontent.Text;
        pclass.aCid = int.Parse(this.MidID.Value);

        pclass.ID = int.Parse(this.hiddensid.Value);
        pclass.Statvalue = "edit";
        pclass.aProAtt1 = txt_sidproatt1.Text;
        pclass.aProAtt2 = txt_sidproatt2.Text;
        pclass.aProAtt3 = txt_sidproatt3.Text;
        pclass.aProAtt4 = txt_sidproatt4.Text;
        pclass.aProAtt5 = txt_sidproatt5.Text;
        pclass.aProAtt6 = txt_sidproatt6.Text;
        pclass.aProAtt7 = txt_sidproatt7.Text;
        pclass.aProAtt8 = txt_sidproatt8.Text;
        pclass.aProAtt9 = txt_sidproatt9.Text;
        pclass.aProAtt10 = txt_sidproatt10.Text;
    }


    /// <summary>
    /// Return link on the small level: rebinds the top grid at its current page without clearing
    /// any form.
    /// </summary>
    protected void bnt_retrunbig1_Click(object sender, EventArgs e)
    {
        Bind_Big_Gridview(this.PageControlDigital2_1.CurrentPageIndex);
    }
    /// <summary>
    /// Goes back to the middle level: clears the middle form, puts it in add mode and rebinds the
    /// middle grid at its current page for the parent in bigID.
    /// </summary>
    protected void bnt_returnmid_Click(object sender, EventArgs e)
    {
        Statvalue1();
        this.bnt_midadd.Visible = true;
        this.bnt_midcancel.Visible = false;
        this.bnt_midedit.Visible = false;

        Bind_Mid_Gridview(this.PageControlDigital2_2.CurrentPageIndex);
    }
    #endregion
}
