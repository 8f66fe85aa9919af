/*
 * Shows a read-only view of one product chosen by the ProID query-string value. It loads the
 * product row and its class name, all adjustment categories, the attribute fields of its class,
 * and links to its uploaded image, video and text files. The loaded row is kept in the dt field so
 * that Value_Bind and Check_Bind can read its sx_ and tz_ columns while the repeaters bind.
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
using System.Data.SqlClient;

using Model;
using Bll;
public partial class manage_Product_ProductView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // int.Parse throws when ProID is absent or not a whole number, so the page needs a numeric
        // id in the URL.
        int iproId = int.Parse(Request.QueryString["ProID"]);

        //显示指定产品详情
        this.ProductView(iproId);
    }

    /// <summary>
    /// Filled by ProductView; Value_Bind and Check_Bind read its first row, so they work only after
    /// a product was found.
    /// </summary>
    DataTable dt =null;

    /// <summary>
    /// 显示指定产品详情
    /// </summary>
    /// <param name="ProID"></param>
    private void ProductView(int ProID)
    {
        Model.Db_Product mDb = new Db_Product();
        mDb.ID = ProID;
        // The id is formatted from an int, so only digits reach the query; the subquery gives the
        // class name for the product's apbig code, or NULL when no class matches.
        string f = string.Format("select *,(select class_name from pro_class where class_bh=apbig) class_name from DB_product where ID={0}", ProID);
        SqlParameter[] p = null;
        dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, f, "db_product", p).Tables[0];
        // When no product matches, every label keeps its markup text and the repeaters are not
        // bound.
        if (dt.Rows.Count == 0) return;
        this.lbl_pname.Text = dt.Rows[0]["apname"].ToString();
        this.lbl_price.Text = dt.Rows[0]["aprice"].ToString();
        this.lbl_big.Text = dt.Rows[0]["class_name"].ToString();
        this.lbl_no.Text = dt.Rows[0]["apno"].ToString();
        this.lbl_instr.Text = dt.Rows[0]["aproinstr"].ToString();
        this.lbl_content.Text = dt.Rows[0]["apcontent"].ToString();
        this.lbl_keyword.Text = dt.Rows[0]["aprokeyword1"].ToString()+";"+ dt.Rows[0]["aprokeyword2"].ToString()+";"+ dt.Rows[0]["aprokeyword3"].ToString();

        //产品推荐类别
        DataTable dt_tzflb = sky.Return_DataSet("PROC_PRO_SELECT_TZFL").Tables[0];
        this.rpt1.DataSource = dt_tzflb;
        this.rpt1.DataBind();

        //属性表
        Hashtable ht = new Hashtable();
        // The product's class code selects which attribute fields to show, the same lookup the add
        // page uses.
        ht.Add("lbsxfn_bh", dt.Rows[0]["apbig"].ToString());

        DataTable dt_sxb = sky.Return_DataSet(ht, "PRO_LBSXB_FN_SELECT_ALL").Tables[0];

        this.rptlist.DataSource = dt_sxb;
        this.rptlist.DataBind();

        this.lbl_webtitle.Text = dt.Rows[0]["atitle"].ToString();
        this.lbl_webkey.Text = dt.Rows[0]["akeywords"].ToString();
        this.lbl_webcontent.Text = dt.Rows[0]["adescription"].ToString();

        //图片
        string _img = dt.Rows[0]["apimage"].ToString();
        //视频
        string _video = dt.Rows[0]["aprovideo"].ToString();
        //文本
        string _txt = dt.Rows[0]["aprotxt"].ToString();

        string pic_path = ResolveUrl("~/uploadfiles/ProBigPic/");
        string video_path = ResolveUrl("~/uploadfiles/ProVideo/");
        string txt_path = ResolveUrl("~/uploadfiles/ProTxt/");

        FilesOper(_img, pic_path, this.lbl_img, this.linkimg);
        FilesOper(_video, video_path, this.lbl_video, this.linkvideo);
        FilesOper(_txt, txt_path, this.lbl_txt, this.linktxt);
    }

    /// <summary>
    /// 绑定属性值
    /// </summary>
    /// <param name="_value">参数</param>
    public string Value_Bind(string _value)
    {
        // Reads the sx_ column named by the attribute value, e.g. "color" reads column sx_color; a
        // column the row lacks throws.
        return dt.Rows[0]["sx_" + _value].ToString();
    }

    public string Check_Bind(string _value, string _name)
    {
        // A stored value of 100000 yields an empty string; any other value, e.g. 5 with name Hot,
        // yields "Hot 排序:5, &nbsp;".
        return (dt.Rows[0]["tz_" + _value].ToString() != "100000") ? _name + " 排序:" + dt.Rows[0]["tz_" + _value].ToString() + ", &nbsp;" : "";
    }

    /// <summary>
    /// 文件处理
    /// </summary>
    /// <param name="filename"></param>
    /// <param name="paths"></param>
    /// <param name="labels"></param>
    /// <param name="links"></param>
    private void FilesOper(string filename, string paths, Label labels, HyperLink links)
    {
        // An empty name clears the link text and marks the label as not uploaded; a present name
        // only sets the link, e.g. a.jpg with /uploadfiles/ProBigPic/ gives
        // /uploadfiles/ProBigPic/a.jpg.
        if (string.IsNullOrEmpty(filename))
        {
            links.Text = string.Empty;
            labels.Text = "未上传";
        }
        else
        {
            links.Text = filename;
            links.NavigateUrl = paths + filename;
        }
    }
}
