/*
 * Manages product classes from a paged grid and a popup form that adds or edits one class at a
 * time. Edit loads a class into the form and leaves its id, image path, attribute mode and linked
 * attribute IDs in ViewState; clear resets them. Button1_Click uses them to tell an add from an
 * edit and to compare the new attribute choices with the old ones. Saving uploads the image,
 * checks the class depth, writes the class, then the links between the class code and its
 * attributes. Each successful change rebuilds the catalog and index XML files.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Bll;
using System.Collections.Generic;

public partial class manage_Product_ProductNewClass : System.Web.UI.Page
{
    sky_temp bll = new sky_temp();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The title is set on every request, postbacks included.
        Master.Page.Header.Title = Resources.mngProductClass.proList_sch_catalog;
       
        if (!IsPostBack)
        {
            Bind_Big_Gridview(1);
            ccbind();
        }
    }
    protected void PageControlDigital2_1_AjaxChangedPage(object sender, EventArgs e)
    {
        Bind_Big_Gridview(PageControlDigital2_1.NewPageIndex);
    }
    /// <summary>
    /// The attribute checkbox list shows lbsx_name and carries lbsx_id as each value. Rebinding
    /// replaces the items, so any checks are dropped, which clear relies on.
    /// </summary>
    void ccbind()
    {
        ccblist1.DataSource = bll.ty_up("PROC_SELECT_PRO_LBSXB");
        ccblist1.DataTextField = "lbsx_name";
        ccblist1.DataValueField = "lbsx_id";
        ccblist1.DataBind();
    }

    private void Bind_Big_Gridview(int newpage)
    {
        int RecordCount = 0;

        // The third parameter is an output for the total row count. Proclasslist's out value is
        // used as that total.
        SqlParameter[] sqlParams = new SqlParameter[3];
        sqlParams[0] = new SqlParameter("@NewPageIndex", newpage);
        sqlParams[1] = new SqlParameter("@PageSize", PageControlDigital2_1.PageSize);
        sqlParams[2] = new SqlParameter("@Recordcount", SqlDbType.BigInt);
        sqlParams[2].Direction = ParameterDirection.Output;

        Big_Grid.DataSource = ProductClass.Proclasslist(sqlParams, "PROC_SELECT_PORCLASS", out RecordCount);
        Big_Grid.DataBind();

        // ResetUI runs only for page one, where every save and delete lands, so the pager is
        // rebuilt from the new total. Other pages just refresh the count.
        if (newpage == 1)
            this.PageControlDigital2_1.ResetUI(newpage, RecordCount);
        PageControlDigital2_1.RecordCount = RecordCount;
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        clear();
        ModalPopupExtender1.Show();
    }
    /// <summary>
    /// Returns the form to add mode: empty fields, sort order 9999, no ViewState id, path, mode or
    /// link list, and the caption set to add. The rb1 option is chosen and the attribute row is
    /// hidden.
    /// </summary>
    void clear()
    {
        this.txt_lbsm.Text = "";
        this.txt_name.Text = "";
        this.ViewState["id"] = null;
        this.ViewState["path"] = null;
        Button1.Text = "添加";
        this.tb_lb.Text = "";
        plsjlb.Visible = true;
        this.txt_px.Text = "9999";
        this.hd_txt.Value = "";

        this.txt_seo_gjz.Text = "";
        this.txt_seo_title.Text = "";
        this.ViewState["mrz"] = null;
        this.ViewState["table"] = null;
        ccbind();
        this.txt_seo_ymsm.Text = "";
        this.rb1.Checked = true;
        this.rb2.Checked = false;

        tr1.Style["display"] = "none";
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Hashtable ht = new Hashtable(53);
        Bll.function f = new Bll.function();
        string path = "";
        // When editing, the old image path is kept unless a new file is chosen. In that case the
        // new file is uploaded first, and the old file is deleted once the class is updated.
        if (this.ViewState["path"] != null)
        {
            path = this.ViewState["path"].ToString();
            if (fulimg1.FileName != "")
            {
                path = f.upImage("fulimg1", function.catPicPath, fulimg1, function.picAllow);
            }
        }
        else
        {
            path = f.upImage("fulimg1", function.catPicPath, fulimg1, function.picAllow);
        }
       
        string sbh = null;
       
        // Edit keeps the stored class code from hd_txt and sends only class_id. Add derives a new
        // code from hd_txt with sky.GetBH and sends it as class_bh.
        if (this.ViewState["id"] != null)
        {
            ht.Add("class_id", this.ViewState["id"].ToString());
            sbh = hd_txt.Value;
        }
        else
        {
            
            sbh = sky.GetBH(hd_txt.Value);
            ht.Add("class_bh", sbh);
        }

        int val = int.Parse(System.Configuration.ConfigurationManager.AppSettings["proLevel"].ToString());
        // The code length divided by three is taken as the depth. With proLevel 3, a 12-character
        // code gives 4 and is refused, while a 9-character code gives 3 and passes. When refused,
        // no class is written and the grid is not rebound.
        if ((sbh.Length / 3) > val)
        {
            lbltext.Text = "您只能添加" + val.ToString() + "级类别!";
        }
        else
        {
           
            // class_mrz records the option: 0 for rb1, whose link uses attribute id -1, and 1 for
            // rb2, whose links are the checked attributes.
            if (rb1.Checked)
            {
                ht.Add("class_mrz", 0);
            }
            else
            {
                ht.Add("class_mrz", 1);
            }
            ht.Add("class_path", path);
            ht.Add("class_content", this.txt_lbsm.Text.Trim());
            ht.Add("class_order", this.txt_px.Text.Trim());
            ht.Add("class_name", this.txt_name.Text.Trim());
            ht.Add("class_seo_title", this.txt_seo_title.Text.Trim());
            ht.Add("class_seo_gjz", this.txt_seo_gjz.Text.Trim());
            ht.Add("class_seo_wysm", this.txt_seo_ymsm.Text.Trim());


            // Button1's caption is set to add by clear and to edit by edit. It is passed as the
            // action along with both procedure names, and it also picks the branch below.
            if (sky.Up_Del(ht, Button1.Text, "UP_pro_class_ADD", "UP_pro_class_Update"))
            {
                if (Button1.Text.Equals("添加"))
                {

                    // A new rb1 class gets one link row with attribute id -1. An rb2 class gets
                    // one row per checked attribute, all keyed by the class code.
                    if (rb1.Checked)
                    {
                        ht.Clear();
                        ht.Add("lbsx_id", "-1");
                        ht.Add("lbsxfn_lb", sbh);
                        sky.Up_Del(ht, "添加", "PROC_PRO_LBSXB_FN_INSERT", "");
                    }
                    else
                    {
                        foreach (System.Web.UI.WebControls.ListItem item in ccblist1.Items)
                        {
                            if (item.Selected)
                            {
                                ht.Clear();
                                ht.Add("lbsx_id", item.Value);
                                ht.Add("lbsxfn_lb", sbh);
                                sky.Up_Del(ht, "添加", "PROC_PRO_LBSXB_FN_INSERT", "");
                            }


                        }

                    }
                    // The catalog XML is rebuilt from root 0, then the index product XML.
                    ProductClass v = new ProductClass();
                    v.buildCatalogXml("0");

                    ProductClass z = new ProductClass();
                    z.buildIndexProXml();

                    lbltext.Text = "类别添加成功!";

                }
                else
                {
                    // On edit, links change only when the option changes or, for rb2, when the
                    // checks change. Switching to rb1 calls the update procedure with the class
                    // code when the stored mode was not 0.
                    if (rb1.Checked)
                    {
                        if (!this.ViewState["mrz"].ToString().Equals("0"))
                        {
                            ht.Clear();
                            ht.Add("lbsxfn_lb", sbh);

                            sky.Up_Del(ht, "修改", "", "PROC_PRO_LBSXB_FN_UPDATE_M");
                        }
                    }
                    else
                    {
                        // Switching from rb1 to rb2 deletes the class's existing links and inserts
                        // one per checked attribute.
                        if (this.ViewState["mrz"].ToString().Equals("0"))
                        {
                            ht.Clear();
                            ht.Add("lbsxfn_lb", sbh);
                            sky.Up_Del(ht, "删除", "", "PROC_PRO_LBSXB_FN_DELETE");

                            foreach (System.Web.UI.WebControls.ListItem item in ccblist1.Items)
                            {

                                if (item.Selected)
                                {
                                    ht.Clear();
                                    ht.Add("lbsx_id", item.Value);
                                    ht.Add("lbsxfn_lb", sbh);
                                    sky.Up_Del(ht, "添加", "PROC_PRO_LBSXB_FN_INSERT", "");
                                }


                            }

                        }
                        else
                        {
                            if (this.ViewState["table"] != null)
                            {
                                bool bl = false;
                                // lstv starts as the IDs linked when the class was opened. Each
                                // checked item found in it is removed, and each checked item not
                                // found goes into lst. What is left in lstv was unchecked and is
                                // deleted in one call as a comma-joined list, then lst is
                                // inserted. Example: linked {2,5} and checked {5,7} leave lstv {2}
                                // and lst {7}.
                                List<string> lstv = (List<string>)this.ViewState["table"];
                                List<string> lst = new List<string>();
                                foreach (System.Web.UI.WebControls.ListItem item in ccblist1.Items)
                                {
                                    // bl is cleared at the start of each item, so a match for the
                                    // previous item cannot mark this one as already linked.
                                    if (bl)
                                    {
                                        bl = false;
                                    }
                                    if (item.Selected)
                                    {
                                        // The loop walks a copy from ToArray, because calling
                                        // Remove on the list being enumerated would throw.
                                        foreach (string vv in lstv.ToArray())
                                        {

                                            if (item.Value.Equals(vv))
                                            {
                                                lstv.Remove(vv);
                                                bl = true;
                                                break;
                                            }

                                        }

                                        if (!bl)
                                        {
                                            lst.Add(item.Value);
                                     

                                        }

                                    }


                                }
                                if (lstv.ToArray().Length > 0)
                                {
                                    ht.Clear();
                                    ht.Add("lbsxfn_lb", sbh);
                                    ht.Add("lbsx_id", string.Join(",", lstv.ToArray()));

                                    sky.Up_Del(ht, "删除", "", "PROC_PRO_LBSXB_FN_DELETE_ALL");

                                }
                                foreach (var item in lst)
                                {

                                    ht.Clear();
                                    ht.Add("lbsx_id", item);
                                    ht.Add("lbsxfn_lb", sbh);
                                    sky.Up_Del(ht, "添加", "PROC_PRO_LBSXB_FN_INSERT", "");
                                }


                            }
                        }
                    }
                    // edit sets ViewState path together with the edit caption, so it is present
                    // here. A differing path means a new image was uploaded.
                    if (path != this.ViewState["path"].ToString()) f.delFile(function.catPicPath + this.ViewState["path"].ToString());
                    ProductClass v = new ProductClass();
                    v.buildCatalogXml("0");

                    ProductClass z = new ProductClass();
                    z.buildIndexProXml();

                    lbltext.Text = "类别修改成功!";
                }
            }
            else
            {
                if (Button1.Text.Equals("添加"))
                {
                    lbltext.Text = "类别添加失败!";
                }
                else
                {
                    lbltext.Text = "类别修改失败!";
                }
            }

            // Every save that passes the depth check, failed or not, returns the grid to page one.
            Bind_Big_Gridview(1);
        }
    }

    /// <summary>
    /// Deletes by the class code carried in the command argument. The XML files are rebuilt only on
    /// success, but the grid is rebound at page one either way.
    /// </summary>
    public void del(object sender, CommandEventArgs e)
    {
        Hashtable ht = new Hashtable();
        ht.Add("class_bh", e.CommandArgument.ToString());
        if (sky.Up_Del(ht, "删除", "", "PROC_PRO_CLASS_DEL"))
        {
            lbltext.Text = "类别删除成功!";

            ProductClass v = new ProductClass();
            v.buildCatalogXml("0");

            ProductClass z = new ProductClass();
            z.buildIndexProXml();
        }
        else
        {
            lbltext.Text = "类别删除失败!";
        }
        Bind_Big_Gridview(1);
    }
    /// <summary>
    /// Loads one class by the id in the command argument and switches the form to edit mode. For
    /// stored mode 0, every attribute is unchecked and the attribute row hidden. Otherwise the row
    /// is shown and the class's linked attributes are checked. The checked IDs go to ViewState
    /// table for Button1_Click to compare against.
    /// </summary>
    public void edit(object sender, CommandEventArgs e)
    {
        Hashtable ht = new Hashtable();
        ht.Add("class_id", e.CommandArgument.ToString());
        DataSet ds = bll.ty_up(ht, "PROC_SELECT_PORCLASS_DG");
        if (!ds.Tables[0].Rows.Count.Equals(0))
        {
            DataRow dr = ds.Tables[0].Rows[0];


            this.ViewState["id"] = e.CommandArgument.ToString();
            txt_lbsm.Text = dr["class_content"].ToString();
            this.txt_name.Text = dr["class_name"].ToString();
            this.txt_px.Text = dr["class_order"].ToString();
            this.txt_seo_ymsm.Text = dr["class_seo_wysm"].ToString();
            this.txt_seo_title.Text = dr["class_seo_title"].ToString();
            this.txt_seo_gjz.Text = dr["class_seo_gjz"].ToString();
            string bh = dr["class_bh"].ToString();
            hd_txt.Value = dr["class_bh"].ToString();
            plsjlb.Visible = false;
            this.ViewState["path"] = dr["class_path"].ToString();
            this.ViewState["mrz"] = dr["class_mrz"].ToString();
            Button1.Text = "编辑";

            List<string> lst = new List<string>();
            if (dr["class_mrz"].ToString().Equals("0"))
            {
                this.rb1.Checked = true;
                this.rb2.Checked = false;

                tr1.Style["display"] = "none";


                foreach (System.Web.UI.WebControls.ListItem item in ccblist1.Items)
                {
                    item.Selected = false;
                }
            }
            else
            {
                this.rb2.Checked = true;
                this.rb1.Checked = false;

                tr1.Style["display"] = "";


                ht.Clear();
                ht.Add("lbsxfn_lb", dr["class_bh"].ToString());
                ds = bll.ty_up(ht, "PROC_PRO_LBSXB_FN_SELECT");
                if (ds.Tables[0].Rows.Count != 0)
                {
                    int tm = 0;
                
                    // Every row is scanned for each list item, so each link is found whatever order
                    // the rows come back in.
                    foreach (System.Web.UI.WebControls.ListItem item in ccblist1.Items)
                    {                        
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // The first column of each link row is compared as text with the
                            // checkbox value.
                            if (item.Value.Equals(ds.Tables[0].Rows[i][0].ToString()))
                            {
                                item.Selected = true;
                                lst.Add(item.Value);
                                tm = i;
                            }
                        }
                           

                    }
                }


            }
            this.ViewState["table"] = lst;
        }
        else
        {
            // With no matching row, only the caption goes back to add, and the popup still opens.
            Button1.Text = "添加";
        }

        ModalPopupExtender1.Show();

        // The XML files are rebuilt here too, each time a class is opened for editing.
        ProductClass v = new ProductClass();
        v.buildCatalogXml("0");

        ProductClass z = new ProductClass();
        z.buildIndexProXml();

    }
}
