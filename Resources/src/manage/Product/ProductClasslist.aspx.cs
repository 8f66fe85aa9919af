/*
 * Shows the product class list one page at a time from a paged stored procedure, with a synthetic
 * root row placed at the top of every page. Clicking a row passes the class name and code to a
 * client-side script. The pager's page-change event rebinds through the same method.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SqlServerTask;
using System.Data.SqlClient;

public partial class manage_Product_ProductClasslist : System.Web.UI.Page
{
    Bll.sky_temp bll = new Bll.sky_temp();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind_Big_Gridview(1);
        }
    }

    protected void PageControlDigital2_1_AjaxChangedPage(object sender, EventArgs e)
    {
        Bind_Big_Gridview(PageControlDigital2_1.NewPageIndex);
    }

    private void Bind_Big_Gridview(int newpage)
    {

        int _totalrecord = 0;//进行返回值储存

        SqlParameter[] p ={
                             new SqlParameter("@NewPageIndex",newpage),
                             new SqlParameter("@PageSize",PageControlDigital2_1.PageSize),
                             new SqlParameter("@Recordcount",SqlDbType.BigInt),
                         };
        // @Recordcount is output-only; Proclasslist hands its value back through _totalrecord.
        p[2].Direction = ParameterDirection.Output;

        DataTable dt = Bll.ProductClass.Proclasslist(p, "PROC_SELECT_PORCLASS", out _totalrecord);

        // The root row is filled by position, so the result set must have at least eight columns
        // in this order; it is added after paging and is not counted in _totalrecord.
        DataRow dr = dt.NewRow();
        dr[0] = "8";
        dr[1] =  "0";
        dr[2] = "";
        dr[3] = "根目录";
        dr[4] = "1";
        dr[5] = "根目录";
        dr[6] = "0";
        dr[7] = "2008-11-03 10:13:06.153";

        dt.Rows.InsertAt(dr, 0);

        Big_Grid.DataSource = dt;
        Big_Grid.DataBind();

        dl_1.DataSource = dt;
        dl_1.DataBind();
        dl_1.Visible = false;

        // The pager layout is reset only when page 1 is bound, while the record count is refreshed
        // on every bind.
        if (newpage == 1)
            PageControlDigital2_1.ResetUI(newpage, _totalrecord);

        PageControlDigital2_1.RecordCount = _totalrecord;

    }
    protected void Big_Grid_RowDataBound1(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Skips two thirds of the code's length from the start of the name, using integer
            // division: a 6-character code skips 4 characters, and a 7-character one also skips 4
            // (7/3=2, times 2).
            string gckf = drv["CLASS_NAME"].ToString().Substring(drv["class_bh"].ToString().Length / 3 * 2);
            e.Row.Attributes.Add("onclick", string.Format("Set_KHMC_Value('{0}','{1}');",gckf, drv["CLASS_BH"]));
        }  
    }
}
