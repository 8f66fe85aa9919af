/*
 * Manages two levels of download categories. Big categories are stored with aClsID 0, and small
 * ones carry their parent big id in aClsID. Grid_Big is paged by PageControlDigital2_1. Grid_Small
 * is paged by PageControlDigital2_2 and lists the children of the big id held in the hidden field
 * Hiddenbig. Enter_Click sets Hiddenbig and shows the small grid. Editing or deleting a big row
 * hides the small grid again through VState. Every edit, cancel or delete rebinds its grid at the
 * pager's current page, so the user stays on the same page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControlsEx;



    public partial class manage_Download_DownloadClass : System.Web.UI.Page
    {
        private string Types;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {             
                    //显示大分类
                    BindBig(drop_big);
                    //填充分类大列表
                    Bind_Biglist(1);
            }
        }
        #region 添加产品分类
        protected void Typeadd_Click(object sender, EventArgs e)
        {

            Model.Db_DownloadClass dlt = new Model.Db_DownloadClass();
            // The posted "types" value picks the level: 1 adds a big category under parent 0, any
            // other number adds a small one under the big category chosen in drop_big. A missing
            // or non-numeric value makes int.Parse throw.
            int types = int.Parse(Request.Form["types"]);
            if (types == 1)
            {
                dlt.aClsID = 0;
            }
            else
            {
                dlt.aClsID = int.Parse(drop_big.Text);
            }
            dlt.aClsName = txt_clsname.Text;
            dlt.ID = 0;
            dlt.Statevalue = "add";
            if (Bll.DownLoadClass.Add(dlt))
            {
                lbl_State.Text = Resources.mngDownload.ClassState;
                txt_clsname.Text = string.Empty;
                //显示大分类
                BindBig(drop_big);
                //填充分类大列表
                if (types == 2)
                { Hiddenbig.Value = drop_big.SelectedValue = dlt.aClsID.ToString(); Bind_Smalllist(1); }
                Bind_Biglist(PageControlDigital2_1.CurrentPageIndex);
            }
            else
            {
                lbl_State.Text = dlt.ErrorMsg;
            }
        }
        /// <summary>
        /// The dropdown is passed to GetBig and is also bound to its result, using "aclsname" as
        /// the text and "id" as the value; both drop_big and the per-row drop_bigs are filled this
        /// way.
        /// </summary>
        private void BindBig(DropDownList drop)
        {
            drop.DataSource = Bll.DownLoadClass.GetBig(drop);
            drop.DataTextField = "aclsname";
            drop.DataValueField = "id";
            drop.DataBind();
        }
        #endregion
        #region 大列表方法
        #region 大列表事件
        protected void Grid_Big_RowEditing(object sender, GridViewEditEventArgs e)
        {
            Grid_Big.EditIndex = e.NewEditIndex;
            // SelectedIndex follows EditIndex so the row being edited is also the selected row.
            Grid_Big.SelectedIndex = e.NewEditIndex;
            // The small grid is hidden while a big row is edited, because Hiddenbig may point at
            // the category being changed.
            VState();
            Bind_Biglist(PageControlDigital2_1.CurrentPageIndex);
        }
        protected void Grid_Big_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            Grid_Big.EditIndex = -1;
            Grid_Big.SelectedIndex = -1;
            Bind_Biglist(PageControlDigital2_1.CurrentPageIndex);
        }
        protected void Grid_Big_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            GridViewRow row = Grid_Big.Rows[e.RowIndex];
            Model.Db_DownloadClass biz = new Model.Db_DownloadClass();
            // aClsID stays 0 so an edited big category remains top-level.
            biz.aClsID = 0;
            biz.aClsName = ((TextBox)row.FindControl("txt_bigname")).Text;
            biz.ID = int.Parse(((Label)row.FindControl("lbl_id")).Text);
            biz.Statevalue = "edit";
            if (Bll.DownLoadClass.Edit(biz))
            {
                // Edit mode is left only when Edit succeeds; on failure nothing is rebound.
                Grid_Big.EditIndex = -1;
                //显示大分类ddl
                BindBig(drop_big);
                //显示大分类
                Bind_Biglist(PageControlDigital2_1.CurrentPageIndex);
            }
        }
        protected void Grid_Big_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            GridViewRow row = Grid_Big.Rows[e.RowIndex];
            Model.Db_DownloadClass biz = new Model.Db_DownloadClass();
            biz.ID = int.Parse(((Label)row.FindControl("lbl_id")).Text);
            if (Bll.DownLoadClass.Del(biz))
            {
                //显示大分类ddl
                BindBig(drop_big);
                // The small grid is hidden because it may still be listing the children of the
                // deleted category.
                VState();
                //绑定大分类列表
                Bind_Biglist(PageControlDigital2_1.CurrentPageIndex);
            }
        }
        protected void Grid_Big_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }
        #endregion
        #region 大列表翻页
        protected void PageControlDigital2_1_AjaxChangedPage(object sender, System.EventArgs e)
        {
            Bind_Biglist(PageControlDigital2_1.NewPageIndex);
        }
        private void Bind_Biglist(int newpage)
        {
            int iRecordCount = 0;
            // The last argument is the parent id to list; 0 gives the big categories, and
            // Bind_Smalllist passes Hiddenbig instead.
            Grid_Big.DataSource = Bll.DownLoadClass.GetList(newpage, PageControlDigital2_1.PageSize, out iRecordCount, 0);
            Grid_Big.DataBind();
            // The pager is rebuilt only for page 1, as on first load or after Enter_Click. For
            // other pages only RecordCount is refreshed. For example, paging to 3 leaves the
            // pager's layout as it is.
            if (newpage == 1)
                PageControlDigital2_1.ResetUI(newpage, iRecordCount);
            PageControlDigital2_1.RecordCount = iRecordCount;
        }
        #endregion
        #endregion
        #region 小列表方法
        #region 小列表事件
        protected void Enter_Click(object sender, EventArgs e)
        {
            // The link's CommandArgument carries the id of the big category on that row.
            LinkButton link = (LinkButton)sender;
            State();
            Hiddenbig.Value = link.CommandArgument;
           //绑定小分类列表
            Bind_Smalllist(1);
        }
        protected void Grid_Small_RowEditing(object sender, GridViewEditEventArgs e)
        {
            Grid_Small.EditIndex = e.NewEditIndex;
            Grid_Small.SelectedIndex = e.NewEditIndex;
            // The grid must be rebound first so that the row at NewEditIndex uses its edit
            // template and contains drop_bigs.
            Bind_Smalllist(PageControlDigital2_2.CurrentPageIndex);
            GridViewRow row = Grid_Small.Rows[e.NewEditIndex];
           //打开修改小类时该小类中的大类还能显示
            DropDownList ddl1 = (DropDownList)row.FindControl("drop_bigs");
            string bigname = ((Label)row.FindControl("lbl_bigname")).Text;
            BindBig(ddl1);
            // The parent is selected by its displayed name, which is read from lbl_bigname in the
            // same row.
            ddl1.Items.FindByText(bigname).Selected = true;
        }
        protected void Grid_Small_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            Grid_Small.EditIndex = -1;
            Grid_Small.SelectedIndex = -1;
            Bind_Smalllist(PageControlDigital2_2.CurrentPageIndex);
        }
        protected void Grid_Small_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            GridViewRow row = Grid_Small.Rows[e.RowIndex];
            Model.Db_DownloadClass biz = new Model.Db_DownloadClass();
            DropDownList drops=(DropDownList)row.FindControl("drop_bigs");
            biz.ID =int.Parse(((Label)row.FindControl("lbl_id")).Text);
            biz.aClsName = ((TextBox)row.FindControl("txt_clsname")).Text;
            // Text gives the selected value of drop_bigs, so an edit can move the small category
            // under a different big one.
            biz.aClsID = int.Parse(drops.Text);
      
            biz.Statevalue = "edit";
            if (Bll.DownLoadClass.Edit(biz))
            {
                // Only the small grid is rebound, because a small edit does not change the big
                // list.
                Grid_Small.EditIndex = -1;
                //绑定小分类列表
                Bind_Smalllist(PageControlDigital2_2.CurrentPageIndex);
            }
        }
        protected void Grid_Small_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            GridViewRow row = Grid_Small.Rows[e.RowIndex];
            Model.Db_DownloadClass biz = new Model.Db_DownloadClass();
            biz.ID = int.Parse(((Label)row.FindControl("lbl_id")).Text);
            if (Bll.DownLoadClass.Del(biz))
            {
                //绑定小分类列表
                Bind_Smalllist(PageControlDigital2_2.CurrentPageIndex);
            }
        }
        protected void Grid_Small_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }
        #endregion
        #region 小列表翻页
        protected void PageControlDigital2_2_AjaxChangedPage(object sender, System.EventArgs e)
        {

            Bind_Smalllist(PageControlDigital2_2.NewPageIndex);
        }
        private void Bind_Smalllist(int newpage)
        {
            int iRecordCount = 0;
            // Hiddenbig must already hold a numeric id, which Enter_Click or a small category's add
            // sets. An empty value makes int.Parse throw.
            Grid_Small.DataSource = Bll.DownLoadClass.GetList(newpage, PageControlDigital2_2.PageSize, out iRecordCount,int.Parse(Hiddenbig.Value));
            Grid_Small.DataBind();
            if (newpage == 1)
                PageControlDigital2_2.ResetUI(newpage, iRecordCount);
            PageControlDigital2_2.RecordCount = iRecordCount;
        }
        #endregion
        #region 隐藏控件
        /// <summary>
        /// State shows the small grid and its pager, and VState hides them; both are always
        /// switched together.
        /// </summary>
        private void State()
        {
            Grid_Small.Visible = true;
            PageControlDigital2_2.Visible = true;
        }
        private void VState()
        {
            Grid_Small.Visible = false;
            PageControlDigital2_2.Visible = false;
        }
        #endregion
        #endregion
}
