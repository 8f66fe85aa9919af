/*
 * Maintains the rows listed by PROC_SELECT_PRO_LBSXB, which can be filtered by the optional bh
 * query value. The rows are shown in a Repeater paged by AspNetPager1, and a modal popup form is
 * used to add or edit them. Button1.Text doubles as the mode: "添加" or "编辑" is passed to
 * sky.Up_Del, which chooses between the add and update procedures. ViewState["id"] carries the id
 * of the row being edited across postbacks. Every delete, add or update ends by rebinding the
 * list.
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
public class manage_pages_lbsx_list : System.Web.UI.Page
{
    protected Literal Literal1;
    protected LinkButton Button4;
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
    protected TextBox txt_name;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txt_px;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txt_value;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected TextBox txt_bds;
    protected TextBox txt_tsxx;
    protected Button Button1;
    protected Button Button2;
    protected Panel Panel1;

    public int pId = 0;

    sky_temp bll = new sky_temp();

    public string bh = null;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        Master.Page.Header.Title = Resources.mngPages.aspxMngTitle;
        // bh is read on every request, so rebinds during postbacks keep the same filter.
        bh = Request.QueryString["bh"];
        
           if (!Page.IsPostBack)
           {
               
               bindData();
           }
    }
   

   

    protected void bindData()
    {
        Bll.function fun = new Bll.function();
        SqlParameter[] parms = null;
        // With no bh the procedure gets no parameters; otherwise it gets LBSX_BH.
        if (bh == null)
        {
            parms = new SqlParameter[0];
        }
        else
        {
            parms = new SqlParameter[]{new SqlParameter("LBSX_BH", bh)};

        }

        string strSql = "PROC_SELECT_PRO_LBSXB";
        fun.BindAspNetPage(CommandType.StoredProcedure, strSql, parms, DataList1, AspNetPager1);
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        AspNetPager1.CurrentPageIndex = AspNetPager1.CurrentPageIndex;
        bindData();
    }


    public void del(object sender, CommandEventArgs e)
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Add("id", e.CommandArgument.ToString());
        // Up_Del is called with the delete label as its mode and the delete procedure; its boolean
        // result chooses the message shown.
        if (sky.Up_Del(ht, "删除", "", "PROC_PRO_LBSXB_DEL"))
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
        ht.Add("id", e.CommandArgument.ToString());
        // The list procedure is reused with an id to fetch the single row being edited.
        System.Data.DataSet ds = bll.ty_up(ht, "PROC_SELECT_PRO_LBSXB");
        if (!ds.Tables[0].Rows.Count.Equals(0))
        {
            DataRow dr = ds.Tables[0].Rows[0];
            // Stored so that Button1_Click sends lbsx_id, which tells the update apart from an
            // add.
            ViewState["id"] = e.CommandArgument.ToString();
            txt_name.Text = dr["lbsx_name"].ToString();
            txt_value.Text = dr["lbsx_value"].ToString();
             txt_px.Text = dr["lbsx_order"].ToString();
             txt_bds.Text = dr["lbsx_yzbds"].ToString();
             txt_tsxx.Text = dr["lbsx_tsxx"].ToString();
            // The value field is locked while editing. ProductEdit builds its "sx_" column names
            // from a column with this same name, lbsx_value.
            txt_value.Enabled = false;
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

        // An id is present only after edit; clear() sets it back to null for an add.
        if (ViewState["id"] != null)
        {
            ht.Add("lbsx_id", ViewState["id"].ToString());
        }

        ht.Add("lbsx_name", txt_name.Text.Trim());
        ht.Add("lbsx_value", txt_value.Text.Trim());
        // lbsx_lb is always sent as "-1" from this form.
        ht.Add("lbsx_lb", "-1");
        ht.Add("lbsx_order", txt_px.Text.Trim());
        ht.Add("lbsx_yzbds", txt_bds.Text.Trim());
        ht.Add("lbsx_tsxx", txt_tsxx.Text.Trim());
        
        
        // The button text selects the add or update procedure. On a false result both modes show
        // the same "已经存在!" message.
        if (sky.Up_Del(ht, Button1.Text, "UP_pro_lbsxb_ADD", "UP_pro_lbsxb_Update"))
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
    protected void Button4_Click(object sender, EventArgs e)
    {
        clear();
        ModalPopupExtender1.Show();
    }
    /// <summary>
    /// Prepares the popup for an add: it clears the id and switches the button to "添加". It also
    /// fills in the default pattern "\\w+" (one or more word characters) and a default message.
    /// txt_px is not cleared.
    /// </summary>
    void clear()
    {
        txt_name.Text = "";
        txt_value.Text = "";
        ViewState["id"] = null;
        Button1.Text = "添加";
        txt_value.Enabled = true;
        txt_bds.Text = "\\w+";
        txt_tsxx.Text = "你的输入有误!";
    }
}
