/*
 * Lets an administrator edit one product, chosen by the proID query value. On first load,
 * EditProductValue reads the product row and fills the form. It also binds two repeaters whose
 * rows define extra per-product columns: rptsxlist from Lsxb (columns named "sx_" plus lbsx_value)
 * and rpt1 from Tzflb (columns named "tz_" plus value). Both tables are kept in ViewState so that
 * on save bnt_addpro_Click can walk the same rows by index and build the UPDATE's SET list. Saving
 * then replaces any uploaded files, runs the UPDATE, rebuilds XML through two Bll calls and
 * redirects to ProductList.aspx.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using Bll;
using SqlServerTask;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
public class manage_Product_ProductEdit : System.Web.UI.Page
{
    protected Label lbl_title;
    protected Literal Literal14;
    protected TextBox tb_lb;
    protected RequiredFieldValidator r3d;
    protected HiddenField hd_txt;
    protected Button btnsxlist;
    protected Repeater rptsxlist;
    protected UpdatePanel up3;
    protected Literal Literal2;
    protected TextBox txt_name;
    protected RequiredFieldValidator r3;
    protected Literal Literal3;
    protected TextBox txt_no;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txt_price;
    protected RequiredFieldValidator RequiredFieldValidator5;
    protected Panel plv;
    protected Literal Literal151;
    protected TextBox txtWPrice;
    protected RequiredFieldValidator RequiredFieldValidator7;
    protected Literal Literal4;
    protected TextBox txt_instr;
    protected Literal Literal5;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected Panel p1;
    protected Literal Literal153;
    protected FileUpload FileUpload4;
    protected System.Web.UI.WebControls.Image imgS;
    protected Literal Literal6;
    protected FileUpload FileUpload1;
    protected System.Web.UI.WebControls.Image imgB;
    protected Literal Literal7;
    protected TextBox txt_keyword1;
    protected TextBox txt_keyword2;
    protected TextBox txt_keyword3;
    protected Label Label1;
    protected Literal Literal8;
    protected Repeater rpt1;
    protected Literal Literal9;
    protected FileUpload FileUpload2;
    protected Label lbl_videostate;
    protected Literal Literal10;
    protected FileUpload FileUpload3;
    protected Label lbl_txt;
    protected Literal Literal11;
    protected TextBox txt_title;
    protected Literal Literal12;
    protected TextBox txt_webkey;
    protected Literal Literal13;
    protected TextBox txt_webcontent;
    protected Button bnt_addpro;
    protected Label lbl_state;

    Bll.function func = new Bll.function();
    public int proID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Parsed on every request, postbacks included, so the save handler updates the same id; a
        // missing or non-numeric proID makes int.Parse throw before anything else runs.
        proID = int.Parse(Request.QueryString["proID"]);
        this.Page.Header.Title = Resources.mngProductClass.Z_Product_Edit;
        if (!IsPostBack)
        {
            BindProductState();
            //2.编辑修改产品
            EditProductValue();
        }
    }
    private void BindProductState()
    {

    }

    /// <summary>
    ///编辑修改产品
    /// </summary>
    private void EditProductValue()
    {
        // The subquery adds a class_name column: the name from pro_class whose class_bh equals the
        // product's apbig. proID is an int here, so it is formatted into the SQL text as plain
        // digits.
        string strSql = string.Format("select *,(select class_name from pro_class where class_bh=apbig) class_name from DB_product where ID={0}", proID);
        DataTable dta = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSql, "db_product", null).Tables[0];
        // With no matching row the method does nothing and the form stays blank.
        if (dta.Rows.Count > 0)
        {
            DataRow dr = dta.Rows[0];
            // hd_txt must hold the product's class key before lxbind runs, because lxbind passes
            // hd_txt.Value to the stored procedure that chooses the rows for rptsxlist.
            hd_txt.Value = dr["apbig"].ToString();
            tb_lb.Text = dr["class_name"].ToString();
            //绑定属性表
            lxbind();
            //绑定属性值
            for (int i = 0; i < rptsxlist.Items.Count; i++)
            {
                TextBox txt_sx = (TextBox)rptsxlist.Items[i].FindControl("txt_sx");

                // Item i is read against Lsxb row i, so the repeater and the ViewState table must
                // stay in the same order. For example, an lbsx_value of "color" reads column
                // "sx_color"; if that column is missing, the DataRow indexer throws.
                txt_sx.Text = dr["sx_" + Lsxb.Rows[i]["lbsx_value"].ToString()].ToString();
            }
            txt_name.Text = dta.Rows[0]["apname"].ToString();
            txt_no.Text = dta.Rows[0]["apno"].ToString();
            txt_price.Text = dta.Rows[0]["aorder"].ToString();
            txtWPrice.Text = dta.Rows[0]["aprice"].ToString();
            txt_instr.Text = dta.Rows[0]["aproinstr"].ToString();
            FCKeditor1.Value = dta.Rows[0]["apcontent"].ToString();

            // An empty file name leaves the image URL unset, so nothing is shown instead of a
            // broken path.
            if (dta.Rows[0]["apimageS"].ToString() != "")
                imgS.ImageUrl = function.proSmlPicPath + dta.Rows[0]["apimageS"].ToString();

            if (dta.Rows[0]["apimage"].ToString().Length != 0)
                imgB.ImageUrl = function.proBigPicPath + dta.Rows[0]["apimage"].ToString();

            if (dta.Rows[0]["aprovideo"].ToString().Length != 0)
                lbl_videostate.Text = Resources.mngProductClass.Z_Product_hasVedio;
            else
                lbl_videostate.Text = Resources.mngProductClass.Z_Product_noVedio;

            if (dta.Rows[0]["aprotxt"].ToString().Length != 0)
                lbl_txt.Text = Resources.mngProductClass.Z_Product_hasFile;
            else
                lbl_txt.Text = Resources.mngProductClass.Z_Product_noFile;

            // Must run before the loop below, which reads rpt1 items and Tzflb rows by the same
            // index i.
            BindBigClass();
            for (int i = 0; i < rpt1.Items.Count; i++)
            {
                string bjz = dta.Rows[0]["tz_" + Tzflb.Rows[i]["value"].ToString()].ToString();
                // The value "100000" is what the save handler writes for an unchecked item. Any
                // other value ticks c1, un-hides span sp1 and puts the value into tb1. For
                // example, a tz_ column holding "12" shows as checked with 12 in the box.
                if (!bjz.Equals("100000"))
                {
                    CheckBox c1 = rpt1.Items[i].FindControl("c1") as CheckBox;
                    c1.Checked = true;
                    HtmlControl sp1 = rpt1.Items[i].FindControl("sp1") as HtmlControl;
                    sp1.Style["display"] = "";
                    TextBox tb1 = rpt1.Items[i].FindControl("tb1") as TextBox;
                    tb1.Text = bjz;
                }
            }
            txt_keyword1.Text = dta.Rows[0]["aprokeyword1"].ToString();
            txt_keyword2.Text = dta.Rows[0]["aprokeyword2"].ToString();
            txt_keyword3.Text = dta.Rows[0]["aprokeyword3"].ToString();
            txt_title.Text = dta.Rows[0]["atitle"].ToString();
            txt_webkey.Text = dta.Rows[0]["akeywords"].ToString();
            txt_webcontent.Text = dta.Rows[0]["adescription"].ToString();

        }
    }
    /// <summary>
    /// Table bound to rpt1, cached in ViewState by BindBigClass. When ViewState holds nothing, an
    /// empty DataTable is returned, so callers get zero rows rather than null.
    /// </summary>
    public DataTable Tzflb
    {
        get
        {
            if (this.ViewState["tzflb"] != null)
            {
                return (DataTable)this.ViewState["tzflb"];
            }
            return new DataTable();

        }
        set { this.ViewState["tzflb"] = value; }
    }
    /// <summary>
    /// 参数表
    /// </summary>
    public DataTable Lsxb
    {
        get
        {
            if (this.ViewState["Lsxb"] != null)
            {
                return (DataTable)this.ViewState["Lsxb"];
            }
            return new DataTable();

        }
        set { this.ViewState["Lsxb"] = value; }
    }
    /// <summary>
    /// 绑定属性
    /// </summary>
    protected void btnsxlist_Click(object sender, EventArgs e)
    {

        // Rebinds the repeater and Lsxb for whatever class key hd_txt holds at the time of the
        // click. Any values already typed into the old items are discarded.
        lxbind();
    }
    /// <summary>
    /// Sends hd_txt.Value as lbsxfn_bh and takes the first result table. It stores that table in
    /// Lsxb before binding, so the save handler can map repeater items to column names after a
    /// postback.
    /// </summary>
    private void lxbind()
    {
        Hashtable SelectWhere = new Hashtable();
        SelectWhere.Add("lbsxfn_bh", hd_txt.Value);
        DataTable dt = sky.Return_DataSet(SelectWhere, "PRO_LBSXB_FN_SELECT_ALL").Tables[0];
        Lsxb = dt;
        rptsxlist.DataSource = dt;
        rptsxlist.DataBind();
    }

    /// <summary>
    /// Same pattern as lxbind, but with no parameters: the table goes into Tzflb and is bound to
    /// rpt1.
    /// </summary>
    private void BindBigClass()
    {
        DataTable dt = sky.Return_DataSet("PROC_PRO_SELECT_TZFL").Tables[0];
        Tzflb = dt;
        rpt1.DataSource = dt;
        rpt1.DataBind();
    }
    protected void bnt_addpro_Click(object sender, EventArgs e)
    {
        // Collects "column=value," fragments for the SET clause. The fixed column list appended
        // later ends the list and adds the WHERE, so every fragment before it must end with a
        // comma.
        StringBuilder strsx = new StringBuilder();
        List<SqlParameter> parms = new List<SqlParameter>();
        //组装属性数组
        if (Lsxb == null || Tzflb == null)
        {
            lbl_state.Text = "页面超时,请刷新!";
            Response.End();
        }
        for (int i = 0; i < rptsxlist.Items.Count; i++)
        {
            // Each item adds one parameterised assignment; for example, two rows with lbsx_value a
            // and b give "sx_a=@sx0,sx_b=@sx1,".
            strsx.Append("sx_" + Lsxb.Rows[i]["lbsx_value"].ToString());
            TextBox txt_sx = (TextBox)rptsxlist.Items[i].FindControl("txt_sx");
            strsx.Append("=@sx" + i + ",");
            parms.Add(new SqlParameter("@sx" + i, txt_sx.Text));
        }

        for (int i = 0; i < rpt1.Items.Count; i++)
        {
            CheckBox c1 = (CheckBox)rpt1.Items[i].FindControl("c1");
            // A checked item writes its trimmed tb1 text through parameter @tzN. An unchecked item
            // writes the literal 100000, which EditProductValue reads back as unchecked. For
            // example, with item 0 checked and item 1 unchecked, the list gets
            // "tz_x=@tz0,tz_y=100000,".
            if (c1.Checked)
            {
                TextBox tb1 = (TextBox)rpt1.Items[i].FindControl("tb1");
                strsx.Append("tz_" + Tzflb.Rows[i]["value"].ToString());
                strsx.Append("=@tz" + i + ",");
                parms.Add(new SqlParameter("@tz" + i, tb1.Text.Trim()));
            }
            else
            {
                strsx.Append("tz_" + Tzflb.Rows[i]["value"].ToString());
                strsx.Append("=100000,");
            }
        }

        // Re-reads the current file names, so any file that is not re-uploaded keeps its stored
        // name in the UPDATE; Rows[0] throws if the product row is gone.
        string strsql = string.Format("select apimage,apimageS,aprovideo,aprotxt from DB_product where ID={0}", proID);
        DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strsql, "db_product", null).Tables[0];
        // Ordinals follow the select list above: 0 apimage, 1 apimageS, 2 aprovideo, 3 aprotxt.
        string smallimage = dt.Rows[0][1].ToString();
        string bigimage = dt.Rows[0][0].ToString();
        string vedio = dt.Rows[0][2].ToString();
        string txt = dt.Rows[0][3].ToString();


        // Request.Files is read by position: 0 is handled as the small image, 1 the big image, 2
        // the video and 3 the text file. The same index is passed to upImage. For each slot that
        // has content, the old file is deleted first and the new name replaces the stored one.
        HttpFileCollection files = Request.Files;
        if (files[0].ContentLength > 0)
        {
            func.delFile(function.proSmlPicPath + smallimage);
            smallimage = func.upImage("sml", function.proSmlPicPath, 0, function.picAllow);
        }
        if (files[1].ContentLength > 0)
        {
            func.delFile(function.proBigPicPath + bigimage);
            bigimage = func.upImage("big", function.proBigPicPath, 1, function.picAllow);
        }
        if (files[2].ContentLength > 0)
        {
            func.delFile(function.proVideoPath + vedio);
            vedio = func.upImage("vedio", function.proVideoPath, 2, function.vedioAllow);
        }
        if (files[3].ContentLength > 0)
        {
            func.delFile(function.proTxtPath + txt);
            txt = func.upImage("txt", function.proTxtPath, 3, function.txtAllow);
        }



        // Fixed columns close the SET list. Note the mapping: @aprice takes txtWPrice while
        // @aorder takes txt_price.
        strsx.Append(@"apno=@apno,apname=@apname,aprice=@aprice,[aPImage]=@aPImage,[aPimageS]=@aPimageS,[aPBig]=@aPBig,[aProinstr]=@aProinstr,[aPContent]=@aPContent,[aProVideo]=@aProVideo,
        [aProTxt]=@aProTxt,[aProKeyword1]=@aProKeyword1,[aProKeyword2]=@aProKeyword2,[aProKeyword3]=@aProKeyword3,[aTitle]=@aTitle,[aKeywords]=@aKeywords,[adescription]=@adescription,aorder=@aorder where id=@id");
        parms.Add(new SqlParameter("@apno", txt_no.Text.Trim()));
        parms.Add(new SqlParameter("@apname", txt_name.Text.Trim()));
        parms.Add(new SqlParameter("@aprice", txtWPrice.Text.Trim()));
        parms.Add(new SqlParameter("@aPImage", bigimage));
        parms.Add(new SqlParameter("@aPimageS", smallimage));
        parms.Add(new SqlParameter("@aPBig", hd_txt.Value));
        parms.Add(new SqlParameter("@aProinstr", txt_instr.Text.Trim()));
        parms.Add(new SqlParameter("@aPContent", FCKeditor1.Value.Trim()));
        parms.Add(new SqlParameter("@aProVideo", vedio));
        parms.Add(new SqlParameter("@aProTxt", txt));
        parms.Add(new SqlParameter("@aProKeyword1", txt_keyword1.Text.Trim()));
        parms.Add(new SqlParameter("@aProKeyword2", txt_keyword2.Text.Trim()));
        parms.Add(new SqlParameter("@aProKeyword3", txt_keyword3.Text.Trim()));
        parms.Add(new SqlParameter("@aTitle", txt_title.Text.Trim()));
        parms.Add(new SqlParameter("@aKeywords", txt_webkey.Text.Trim()));
        parms.Add(new SqlParameter("@adescription", txt_webcontent.Text.Trim()));
        parms.Add(new SqlParameter("@aorder", txt_price.Text));
        // The row to update is the proID parsed in Page_Load.
        parms.Add(new SqlParameter("@id", proID));
        try
        {
            // The UPDATE runs first; the two XML rebuilds follow only if it succeeds. An exception
            // from any of these steps is shown in lbl_state, even when it is raised after the
            // UPDATE has already been applied.
            SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, "update DB_product set " + strsx.ToString(), "db_product", parms.ToArray());
            Bll.Productlist pk = new Bll.Productlist();
            pk.buildFeatureXml();
            Bll.ProductClass pcASS = new Bll.ProductClass();
            pcASS.buildIndexProXml();
            Response.Write("<script>alert('产品修改成功!');location.href='ProductList.aspx'</script>");
        }
        catch (Exception ex)
        {
            lbl_state.Text = ex.Message;
        }
    }
}
