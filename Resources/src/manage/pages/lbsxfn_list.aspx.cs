/*
 * Lists rows from PROC_SELECT_PRO_LBSXB_FN, filtered by the bh query value and paged by
 * AspNetPager1 in a Repeater. It uses the same pattern as the lbsx_list page: a modal popup for
 * edits, Button1.Text as the mode passed to sky.Up_Del, ViewState["id"] as the edited row's id,
 * and a rebind after each change. The only field this form edits is the order value.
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
using Bll;
using System.Data.SqlClient;
using AjaxControlToolkit;
public class manage_pages_lbsxfn_list : System.Web.UI.Page
{
    protected Literal Literal1;
    protected Literal Litedral2;
    protected Literal Literdal5;
    protected Literal lc;
    protected Literal lbc;
    protected Literal l589;
    protected Literal Litderal4;
    protected Literal Lderal3;
    protected Literal Literal2;
    protected Repeater DataList1;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected Button Button3;
    protected Label lbltext;
    protected ModalPopupExtender ModalPopupExtender1;
    protected TextBox txt_px;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected Button Button1;
    protected Button Button2;
    protected Panel Panel1;

    public int pId = 0;

    sky_temp bll = new sky_temp();

    public string bh = null;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngPages.aspxMngTitle;
        // Read on every request, so rebinds during postbacks use the same bh.
        bh = Request.QueryString["bh"];
        
           if (!Page.IsPostBack)
           {
               
               bindData();
           }
    }
   

   

    protected void bindData()
    {
        Bll.function fun = new Bll.function();
        
        string strSql = "PROC_SELECT_PRO_LBSXB_FN";
        // bh is passed straight through as a string, and may be null, rather than as a parameter
        // array.
        fun.BindAspNetPage(CommandType.StoredProcedure, strSql, bh, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }


    public void del(object sender, CommandEventArgs e)
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        // The delete key here is LBSXFN_ID; the result chooses the message, then the list rebinds.
        ht.Add("LBSXFN_ID", e.CommandArgument.ToString());
        if (sky.Up_Del(ht, "删除", "", "PROC_PRO_LBSXB_FN_DELETE"))
        {
            lbltext.Text = "删除成功!";
        }
        else
        {
            lbltext.Text = "删除失败!";
        }
        bindData();
    }
    public void edit(object sender, CommandEventArgs e)
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Add("LBSXFN_ID", e.CommandArgument.ToString());
        // Fetches the single row by LBSXFN_ID to prefill the order field.
        System.Data.DataSet ds = bll.ty_up(ht, "PROC_PRO_LBSXB_FN_SELECT");
        if (!ds.Tables[0].Rows.Count.Equals(0))
        {
            DataRow dr = ds.Tables[0].Rows[0];
            // Kept in ViewState so that Button1_Click sends lbsxfn_id as the key for the update.
            ViewState["id"] = e.CommandArgument.ToString();
             txt_px.Text = dr["lbsxFN_order"].ToString();
            Button1.Text = "编辑";
            
        }
        else
        {
            Button1.Text = "添加";
        }
        ModalPopupExtender1.Show();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        function fun = new function();

        if (ViewState["id"] != null)
        {
            ht.Add("lbsxfn_id", ViewState["id"].ToString());
        }

        // Only the order value is sent, along with the id when one is set.
        ht.Add("lbsxfn_order", txt_px.Text.Trim());
        
        
        // The mode text chooses between UP_pro_lbsxb_ADD, the same add procedure as the lbsx_list
        // page, and PROC_PRO_LBSXB_FN_UPDATE.
        if (sky.Up_Del(ht, Button1.Text, "UP_pro_lbsxb_ADD", "PROC_PRO_LBSXB_FN_UPDATE"))
        {
           
            if (Button1.Text.Equals("添加"))
            {

                lbltext.Text = "添加成功!";

             }
            else
            {
                lbltext.Text = "修改成功!";
            }
        }
        else 
        {
            // A false result shows "已经存在!" in both modes.
            if (Button1.Text.Equals("添加"))
            {

                lbltext.Text = "已经存在!";

            }
            else
            {
                lbltext.Text = "已经存在!";
            }
        }

        bindData();

       
    }
    
}
