/*
 * Lets an administrator add a product. On first load the page binds the list of adjustment
 * categories. A separate postback loads the attribute fields for the chosen class. The add click
 * builds one INSERT statement from the uploaded files, the attribute boxes, the checked adjustment
 * values and the fixed form fields. Both lookup tables are kept in ViewState so that, on later
 * postbacks, repeater item i can be matched to table row i to find its column name. After a
 * successful insert, two XML lists are rebuilt and the user is sent to the product list.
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
using SqlServerTask;
using System.Text;

using Bll;
public partial class manage_Product_ProductAdd : System.Web.UI.Page
{
    Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Page.Header.Title = Resources.mngProductClass.Z_Product_Add;

        if (!IsPostBack)
        {
            this.BindBigClass(); //绑定大类
            this.BindProductState();//绑定状态
        }
    }

    private void BindProductState()
    {
   }

    private void BindBigClass()
    {
        // The same table feeds both the repeater and Tzflb, so repeater item i and Tzflb row i
        // describe the same category when the add button reads them back.
        DataTable dt = sky.Return_DataSet("PROC_PRO_SELECT_TZFL").Tables[0];
        this.Tzflb = dt;
        rpt1.DataSource = dt;
        rpt1.DataBind();
    }

    /// <summary>
    /// 产品推荐类别表
    /// </summary>
    public DataTable Tzflb
    {
        get
        {
            // Returns an empty table instead of null when ViewState has no entry, so this property
            // never yields null.
            if (this.ViewState["tzflb"] != null)
            {
                return (DataTable)this.ViewState["tzflb"];
            }
            else
            {
                return new DataTable();
            }
        }
        set
        {
            this.ViewState["tzflb"] = value;
        }
    }

    /// <summary>
    /// 产品属性类别表
    /// </summary>
    public DataTable Lsxb
    {
        get
        {
            if (this.ViewState["Lsxb"] != null)
            {
                return (DataTable)this.ViewState["Lsxb"];
            }
            else
            {
                return new DataTable();
            }
        }
        set
        {
            // Set only by btnsxlist_Click; until that button has run on this page, the property
            // reads as an empty table.
            this.ViewState["Lsxb"] = value;
        }
    }

    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private static string SqlStr(string value)
    {
        // Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
        // becomes O''Neil; null becomes an empty string.
        return value == null ? string.Empty : value.Replace("'", "''");
    }

    /// <summary>
    /// 数值字段
    /// </summary>
    private static string SqlNum(string value)
    {
        decimal d;
        // Parses with invariant culture and thousands separators allowed, so "1,234.50" is written
        // as 1234.50; text that does not parse, including null or an empty box, is written as the
        // unquoted SQL keyword NULL.
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d))
            return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
        return "NULL";
    }

    //添加
    protected void bnt_addpro_Click(object sender, EventArgs e)
    {
        // Every section appends names and values in the same order, so the nth column name always
        // pairs with the nth value.
        StringBuilder sb_sql_name = new StringBuilder(); //字段名
        StringBuilder sb_sql_values = new StringBuilder();//字段值

        #region
        if (this.Lsxb == null || this.Tzflb==null)
        {
            lbl_state.Text = "页面超时,请刷新!";
            Response.End();
        }

        ////缩略图
        string sml_files = func.upImage("sml", function.proSmlPicPath, 0, function.picAllow);
        ////大图
        string big_files = func.upImage("big", function.proBigPicPath, 1, function.picAllow);
        ////视频
        string video = func.upImage("vedio", function.proVideoPath, 2, function.vedioAllow);
        ////文本
        string txt = func.upImage("txt", function.proTxtPath, 3, function.txtAllow);

        //属性表字段
        for (int i = 0; i < rptsxlist.Items.Count; i++)
        {
            // Column names come from Lsxb row i, so this relies on rptsxlist having been bound
            // from that same table in btnsxlist_Click; every attribute gets a column and a quoted
            // value, even when its box is empty.
            sb_sql_name.Append("sx_" + (Lsxb.Rows[i]["lbsx_value"].ToString() + ","));
            TextBox txt_sx = (TextBox)rptsxlist.Items[i].FindControl("txt_sx");
            sb_sql_values.Append("'" + SqlStr(txt_sx.Text) + "',");
        }

        //调整表字段
        for (int i = 0; i < rpt1.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)rpt1.Items[i].FindControl("c1");
            // Only checked categories add a tz_ column; unchecked ones are left out of the INSERT,
            // so the table supplies whatever it gives omitted columns.
            if (cb.Checked)
            {
                TextBox tb = (TextBox)rpt1.Items[i].FindControl("tb1");
                sb_sql_name.Append("tz_" + (Tzflb.Rows[i]["value"].ToString()) + ",");
                sb_sql_values.Append((SqlNum(tb.Text.Trim()) + ","));
            }
        }

        //常规表字段
        sb_sql_name.Append("apno,apname,aprice,[aPImage],[aPimageS],[aPBig],[aProinstr],[aPContent],[aProVideo],[aProTxt],[aProKeyword1],[aProKeyword2],[aProKeyword3]\r\n      ,[aTitle],[aKeywords],[adescription],aorder");
        sb_sql_values.Append("'" + SqlStr(txt_no.Text.Trim()) + "',"); //编码
        sb_sql_values.Append("'" + SqlStr(txt_name.Text.Trim()) + "',"); //名称
        sb_sql_values.Append(SqlNum(txtWPrice.Text.Trim()) + ","); //市场价格
        // aPImage receives the big image and aPimageS the thumbnail, in the order of the column
        // list above.
        sb_sql_values.Append("'" + SqlStr(big_files) + "',");//大图
        sb_sql_values.Append("'" + SqlStr(sml_files) + "',"); //缩略图
        sb_sql_values.Append("'" + SqlStr(hd_txt.Value) + "',"); //大类
        sb_sql_values.Append("'" + SqlStr(txt_instr.Text) + "',"); //简介
        sb_sql_values.Append("'" + SqlStr(FCKeditor1.Value) + "',");//详细
        sb_sql_values.Append("'" + SqlStr(video) + "',"); //视频
        sb_sql_values.Append("'" + SqlStr(txt) + "',"); //文本
        sb_sql_values.Append("'" + SqlStr(txt_keyword1.Text) + "',"); //关键字1
        sb_sql_values.Append("'" + SqlStr(txt_keyword2.Text) + "',"); //关键字2
        sb_sql_values.Append("'" + SqlStr(txt_keyword3.Text) + "',");//关键字3
        sb_sql_values.Append("'" + SqlStr(txt_title.Text) + "',"); //标题
        sb_sql_values.Append("'" + SqlStr(txt_webkey.Text) + "',"); //关键字
        sb_sql_values.Append("'" + SqlStr(txt_webcontent.Text) + "',");//描述
        sb_sql_values.Append(SqlNum(txt_price.Text));//排序

       
        lbl_state.Text = ("Text:"+ sb_sql_name.ToString()+"<br>Value:"+sb_sql_values);
        #endregion

        // The insert runs only when no product with the same name and class code exists, so a
        // duplicate makes the batch insert nothing.
        string sqlstr = "if not exists(select id from Db_Product where apname='" + SqlStr(txt_name.Text.Trim()) + "' and apbig='" + SqlStr(this.hd_txt.Value) + "') insert into Db_Product(" + sb_sql_name.ToString() + ")values(" + sb_sql_values.ToString() + ")";

        // Any false result from strSql is reported as an existing product in the else branch.
        if (SqlServerTask.sky_temp.strSql(sqlstr))
        {
            //生成精品推荐XML
            Bll.Productlist xml = new Bll.Productlist();
            xml.buildFeatureXml();

            //生成首页产品推荐XML
             Bll.ProductClass xml2 = new Bll.ProductClass();
            xml2.buildIndexProXml();

            // Shows the message and then sends the browser to the product list.
            func.alertMsg("产品添加成功!", "ProductList.aspx");
        }
        else
        {
            lbl_state.Text = ("产品已经存在!");
        }
    }

    protected void btnsxlist_Click(object sender, EventArgs e)
    {
        Hashtable ht = new Hashtable();
        // hd_txt holds the selected class code; it selects which attribute fields belong to that
        // class.
        ht.Add("lbsxfn_bh", this.hd_txt.Value);

        DataTable dt = sky.Return_DataSet(ht, "PRO_LBSXB_FN_SELECT_ALL").Tables[0];

        // Stored so that the later add click can map each repeater item back to its sx_ column
        // name.
        this.Lsxb = dt;

        rptsxlist.DataSource = dt;
        rptsxlist.DataBind();
    }
}
