/*
 * Adds or edits one record through stored procedures, keyed by the id query value. With an id, the
 * first load fills the form and relabels the button. On each postback, the button text then
 * decides whether an add or an update runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Xsl;

public partial class manage_Product_FWXMAdd : System.Web.UI.Page
{
    Bll.function fun = new Bll.function();
    Bll.sky_temp bll = new Bll.sky_temp();
    string id = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        id = Request.QueryString["id"];
        this.Page.Header.Title = Resources.mngProductClass.Z_Product_Add;
        if (!IsPostBack)
        {
            if (id != null)
                Bind();
        }
        if (id == null)
        {
            // After binding, a missing id becomes "0", so the update branch always has a value to
            // send.
            id = "0";
        }
    }
    /// <summary>
    /// 修改
    /// </summary>
    private void Bind()
    {
        Hashtable ht = new Hashtable();
        ht.Add("id", id);

        // Only the first row is used; with no row the form stays in add mode.
        DataTable dt = sky.Return_DataSet(ht, "PROC_PRO_SELECT_TZFL").Tables[0];
        if (dt.Rows.Count > 0)
        {
            DataRow dr = dt.Rows[0];
            txt_name.Text = dr["name"].ToString();
            txt_value.Text = dr["value"].ToString();
            // The value is locked in edit mode, so an update sends only the name and the id.
            txt_value.Enabled = false;
            // This label persists across postbacks, and it is what the click handler compares
            // against the add label.
            bnt_addpro.Text = "修改";

        }

    }
    protected void bnt_addpro_Click(object sender, EventArgs e)
    {
        Hashtable ht = new Hashtable();
        ht.Add("name", txt_name.Text.Trim());

        if (bnt_addpro.Text.Equals("添加"))
        {
            ht.Add("value", txt_value.Text.Trim());

        }
        else
            ht.Add("id", id);

        // Up_Del gets the button text together with both procedure names. On false, the user is
        // sent back with a message that the entry already exists.
        if (sky.Up_Del(ht, bnt_addpro.Text, "PROC_PRO_ADD_TZFL", "PROC_PRO_TZFL_UPDATE"))
        {
            fun.alertMsg("操作成功!", "../pages/fwxmlist.aspx");
        }
        else
            fun.alertMsgBack("此特别证已经存在!");
    }
}
