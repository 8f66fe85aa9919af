/*
 * A paging bar for ASP.NET pages. It keeps record counts, page numbers and display switches in
 * view state, and builds a table of count labels, four image buttons and a page-number box with a
 * GO button. A button click or GO picks a target page and passes it to LoadEventMethod. That
 * method raises ChangedPage so the host page can load the data and return the total record count.
 * ResetUI then recomputes the page figures from that total, and ResetLabelStatus hides the
 * navigation images that make no sense on the current page.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

[assembly: TagPrefix("System.Web.UI.WebControlsEx", "MyCustom")]
namespace System.Web.UI.WebControlsEx
{
    /// <summary>
    /// PageControl 的摘要说明。
    /// </summary>
    public class PageControlPic : System.Web.UI.WebControls.CompositeControl, IPageControl
    {
        /// <summary>
        /// LoadEventMethod invokes this delegate with the target page and PageSize, and reads back
        /// the record count through its out parameter; with several subscribers the out value left
        /// by the last one invoked is the one used.
        /// </summary>
        private ChangedPageHandler _changedPage;				//换页委托
        private EventHandler _ajaxChangedPage;

        //
        //Events
        //
        /// <summary>
        /// ChangedPage Event
        /// </summary>
        public event ChangedPageHandler ChangedPage
        {
            // The accessors write into the private field so that LoadEventMethod can test it for
            // null and invoke it directly.
            add
            {
                _changedPage += value;
            }
            remove
            {
                _changedPage -= value;
            }
        }
        public event EventHandler AjaxChangedPage
        {
            add
            {
                _ajaxChangedPage += value;
            }
            remove
            {
                _ajaxChangedPage -= value;
            }
        }

        #region 用户输出的属性
        /// <summary>
        /// 记录总数
        /// </summary>
        [Browsable(true),Category("U_Record"),Bindable(true),Description("记录总数"),DefaultValue(0)]
        public int RecordCount
        {
            get
            {
                // The constructor seeds this key with 0, so the unboxing cast has a value to read
                // even before any assignment.
                return (int)ViewState["_recordcount"];
            }
            set
            {
                ViewState["_recordcount"]=value;
                // The &nbsp; padding is passed through as markup, because Label writes its Text to
                // the output without encoding it.
                _lblRecordCount.Text="&nbsp;"+value.ToString()+"&nbsp;";
                // The table is shown only while the record count is positive, here, through ResetUI
                // or when the child tree is built.
                _mainTable.Visible=(value>0)?true:false;
            }
        }

        /// <summary>
        /// 当页记录数
        /// </summary>
        [Browsable(true),Category("U_Record"),Bindable(true),Description("当页记录数"),DefaultValue(0)]
        public int PageRecordCount
        {
            get
            {
                return (int)ViewState["_pagerecordcount"];
            }
            set
            {
                ViewState["_pagerecordcount"]=value;
                _lblPageRecordCount.Text="&nbsp;"+value.ToString()+"&nbsp;";
            }
        }
        /// <summary>
        /// 当前页码
        /// </summary>
        [Browsable(true),Category("U_Record"),Bindable(true),Description("当前页码"),DefaultValue(0)]
        public int CurrentPageIndex
        {
            get
            {
                return  (int)ViewState["_currentpageindex"];
            }
            set
            {
                ViewState["_currentpageindex"]=value;
                _lblCurrentPageIndex.Text="&nbsp;"+value.ToString()+"&nbsp;";
            }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        [Browsable(true),Category("U_Record"),Bindable(true),Description("总页数"),DefaultValue(0)]
        public int PageCount
        {
            get
            {
                return (int)ViewState["_pagecount"];
            }
            set
            {
                ViewState["_pagecount"]=value;
                _lblPageCount.Text="&nbsp;"+value.ToString()+"&nbsp;";
            }
        }

        /// <summary>
        /// 页面大小
        /// </summary>
        [Browsable(true),Category("U_Record"),Bindable(true),Description("页面大小"),DefaultValue(0)]
        public int PageSize
        {
            get
            {
                return  (int)ViewState["_pagesize"];
            }
            set
            {
                // ResetUI divides by this value, so it must be positive before any page change is
                // handled; the constructor sets it to 10.
                ViewState["_pagesize"]=value;
            }
        }
        #endregion

        #region 用户输入
        /// <summary>
        /// 显示记录总数
        /// </summary>
        [Browsable(true),Category("U_Show"),Bindable(true),Description("显示总记录数"),DefaultValue(true)]
        public bool ShowRecCount
        {
            get
            {
                return  (bool)ViewState["_showreccount"];
            }
            set
            {
                ViewState["_showreccount"]=value;
            }
        }
        /// <summary>
        /// 显示当页记录数
        /// </summary>
        [Browsable(true),Category("U_Show"),Bindable(true),Description("显示当页记录数"),DefaultValue(true)]
        public bool ShowPageRecCount
        {
            get
            {
                return  (bool)ViewState["_showpagereccount"];
            }
            set
            {
                ViewState["_showpagereccount"]=value;
            }
        }
        /// <summary>
        /// 显示总页数
        /// </summary>
        [Browsable(true),Category("U_Show"),Bindable(true),Description("显示页码"),DefaultValue(true)]
        public bool ShowPageCount
        {
            get
            {
                return  (bool)ViewState["_showpagecount"];
            }
            set
            {
                ViewState["_showpagecount"]=value;
            }
        }
        /// <summary>
        /// 显示查询按钮
        /// </summary>
        [Browsable(true),Category("U_Show"),Bindable(true),Description("显示查询按钮"),DefaultValue(true)]
        public bool ShowSearch
        {
            get
            {
                return  (bool)ViewState["_showsearch"];
            }
            set
            {
                ViewState["_showsearch"]=value;
            }
        }
		 

        /// <summary>
        /// 显示子组件
        /// </summary>
        [Browsable(true),Category("U_Show"),Bindable(true),Description("显示导航工具"),DefaultValue(true)]
        public bool ShowChildControls
        {
            get
            {
                return  (bool)ViewState["_showchildcontrols"];
            }
            set
            {
                ViewState["_showchildcontrols"]=value;
            }
        }
        #region 图片源
        /// <summary>
        /// 首页
        /// </summary>
        [Browsable(true),Category("U_String"),Bindable(true),Description("首页文字说明"),DefaultValue(true)]
        public string FirstImgURI
        {
            get
            {
                // The image URLs live on the ImageButton fields rather than in this control's view
                // state; the constructor supplies the default paths under ~/Images.
                return  this._imgfirst.ImageUrl;
            }
            set
            {
                _imgfirst.ImageUrl=value;
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        [Browsable(true),Category("U_String"),Bindable(true),Description("上一页文字说明"),DefaultValue(true)]
        public string PreviousImgURI
        {
            get
            {
                return  _imgprevious.ImageUrl;
            }
            set
            {
                _imgprevious.ImageUrl=value;
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        [Browsable(true),Category("U_String"),Bindable(true),Description("下一页文字说明"),DefaultValue(true)]
        public string NextImgURI
        {
            get
            {
                return _imgnext.ImageUrl;
            }
            set
            {
                _imgnext.ImageUrl=value;
            }
        }
        /// <summary>
        /// 尾页
        /// </summary>
        [Browsable(true),Category("U_String"),Bindable(true),Description("尾页文字说明"),DefaultValue(true)]
        public string LastImgURI
        {
            get
            {
                return _imglast.ImageUrl;
            }
            set
            {
                _imglast.ImageUrl=value;
            }
        }
        #endregion
        /// <summary>
        /// 页
        /// </summary>
        [Browsable(true),Category("U_String"),Bindable(true),Description("页文字说明"),DefaultValue(true)]
        public string PageStr
        {
            get
            {
                // Read only while the child tree is built, where it becomes the text after the
                // page count, so a later change shows only after a rebuild.
                return (string)this.ViewState["_page"];
            }
            set
            {
                this.ViewState["_page"]=value;
            }
        }
         
		#region 样式设置
		/// <summary>
		/// 主表样式
		/// </summary>
		[Browsable(true),Category("U_CSS"),Bindable(true),Description("主表样式"),DefaultValue(true)]
		public string MainTableCSS
		{
			get
			{
				// The four CSS properties write straight to the table and row fields, which exist
				// from construction, so they can be set before the tree is built.
				return this._mainTable.CssClass;
			}
			set
			{
				_mainTable.CssClass=value;
			}
		}
		/// <summary>
		/// 主行样式
		/// </summary>
		[Browsable(true),Category("U_CSS"),Bindable(true),Description("主行样式"),DefaultValue(true)]
		public string MainRowCSS
		{
			get
			{
				return this._mainRow.CssClass;
			}
			set
			{
				_mainRow.CssClass=value;
			}
		}

		/// <summary>
		/// 子表样式
		/// </summary>
		[Browsable(true),Category("U_CSS"),Bindable(true),Description("子表样式"),DefaultValue(true)]
		public string ChildTableCSS
		{
			get
			{
				return this._childTable.CssClass;
			}
			set
			{
				_childTable.CssClass=value;
			}
		}
		/// <summary>
		/// 子行样式
		/// </summary>
		[Browsable(true),Category("U_CSS"),Bindable(true),Description("子行样式"),DefaultValue(true)]
		public string ChildRowCSS
		{
			get
			{
				return this._childRow.CssClass;
			}
			set
			{
				_childRow.CssClass=value;
			}
		}
		#endregion

		#region 提示
		/// <summary>
		/// 总记录
		/// </summary>
		[Browsable(true),Category("U_Tooltip"),Bindable(true),Description("总记录文字说明"),DefaultValue(true)]
		public string RecCountTip
		{
			get
			{
				// Used as the tooltip of the first cell, and read only when the child tree is
				// built.
				return (string)ViewState["_reccount"];
			}
			set
			{
				ViewState["_reccount"]=value;
			}
		}
		/// <summary>
		/// 当页记录
		/// </summary>
		[Browsable(true),Category("U_Tooltip"),Bindable(true),Description("当页记录文字说明"),DefaultValue(true)]
		public string PageRecCountTip
		{
			get
			{
				return (string)ViewState["_pagereccount"];
			}
			set
			{
				ViewState["_pagereccount"]=value;
			}
		}
		#endregion 
		#endregion

		#region 用户自定义
		/// <summary>
		/// Called after each page change with the index the host was asked for and the total it
		/// returned. For example, 25 records at PageSize 10 give PageCount 3, and page 3 then holds
		/// 5 records.
		/// </summary>
		public void ResetUI(int Newpageindex,int Recordcount)
		{
			CurrentPageIndex=Newpageindex;
			RecordCount=Recordcount;
			// Ceiling division: 25/10 gives 2, and the remainder 5 adds one page, giving 3. For 30
			// records the remainder is 0, so the result stays 3.
			PageCount=Recordcount/PageSize+((Recordcount%PageSize>0)?1:0);
			// Only the last page can be short, so only there is the remainder used; any other
			// index gets a full PageSize.
			PageRecordCount=(Newpageindex==PageCount)?Recordcount%PageSize:PageSize;
			// When the total divides evenly, the remainder is 0 (30 records, page 3). This line
			// turns that 0 into a full PageSize of 10.
			PageRecordCount=(PageRecordCount==0)?PageSize:PageRecordCount;
			_mainTable.Visible=(Recordcount>0)?true:false;
		}
		#endregion
   
		#region 构造函数 初始化
		/// <summary>
		/// Every view state key read by a getter is seeded here, so none of the casts meets a
		/// missing entry. These writes happen before view state tracking starts, so they act as
		/// defaults and are replaced by values restored on postback.
		/// </summary>
		public PageControlPic()
		{
			_lblRecordCount.Text="0";
			_lblPageRecordCount.Text="0";
			_lblCurrentPageIndex.Text="0";
			_lblPageCount.Text="0";

			//记录总数
			ViewState["_recordcount"]=0;
			//每页记录条数
			ViewState["_pagerecordcount"]=0;
			//当前页码
			ViewState["_currentpageindex"]=0;
			//总页数
			ViewState["_pagecount"]=0;
			//每页大小
			ViewState["_pagesize"]=10;
			//当前页状态码
			ViewState["_currentpageindex"]=0;
			//显示总记录数
			ViewState["_showreccount"]=true;
			//显示当页记录数	
			ViewState["_showpagereccount"]=true;
			//显示总页数
			ViewState["_showpagecount"]=true;
			//显示查询按钮
			ViewState["_showsearch"]=true;
			//显示子工具
			ViewState["_showchildcontrols"]=true;
		 
			//导航按钮初始化
			_imgfirst.ImageUrl="~/Images/First.gif";
			_imgprevious.ImageUrl="~/Images/Previous.gif";
			_imgnext.ImageUrl="~/Images/Next.gif";
			_imglast.ImageUrl="~/Images/Last.gif";
		     
			_mainTable.CellPadding=0;
			_mainTable.CellSpacing=1;
			_mainTable.BorderWidth=1;

			_childTable.CellPadding=0;
			_childTable.CellSpacing=1;
			_childTable.BorderWidth=1;

			//查询文本框
			_txtPageIndex.Width=20;
			// The size attribute together with the 20-unit width keeps the page-number box narrow.
			_txtPageIndex.Attributes["size"]="1";
			
			//文字说明
			ViewState["_page"]="页";
			 
			//工具提示
			ViewState["_reccount"]="记录总数";				//总记录数
			ViewState["_pagereccount"]="当页记录数";			//当页记录数
		}
		/// <summary>
		/// The tables, labels, image buttons and text box are created with the instance, so
		/// property setters and the constructor can configure them before CreateChildControls
		/// places them in the tree.
		/// </summary>
		private Table _mainTable = new Table();				//总框架
		private TableRow _mainRow = new TableRow();			//总行
		private Table _childTable=new Table();				//子工具集
		private TableRow _childRow=new TableRow();			//子行
		//Labels
		Label _lblRecordCount=new Label();					//总记录数
		Label _lblPageRecordCount=new Label();				//当页记录数
		Label _lblCurrentPageIndex=new Label();				//当前页
		Label _lblPageCount=new Label();					//总共页数；
		//ImageButtons
		ImageButton _imgfirst=new ImageButton();			//首页;
		ImageButton _imgprevious=new ImageButton();			//上一页;
		ImageButton _imgnext=new ImageButton();				//下一页
		ImageButton _imglast=new ImageButton();				//尾页
		//TextBox
		TextBox _txtPageIndex=new TextBox();				//查询当前页数
		#endregion

		#region 控件的自身功能

		/// <summary>
		/// This override only calls EnsureChildControls, so a tree that already exists is kept
		/// rather than being cleared and rebuilt.
		/// </summary>
		protected override void RecreateChildControls()
		{
			//由于从视图状态中构造控件树，所以服务器控件一直保持原样，
			//这就确保了这些控件的ViewState可以工作、
			//必需重写RecreateChildControls
			
			EnsureChildControls();
		}
		//创建控件
		protected override void CreateChildControls()
		{
			// Clearing first keeps a rebuild from stacking a second table beside the first.
			Controls.Clear();	
			BuildChildControls();

			// Runs after the build so that the text box and the image visibility reflect the
			// values restored into view state.
			ResetLabelStatus();
			
			
			base.CreateChildControls();
			
		}


		//子控件集合
		protected virtual void BuildChildControls()
		{
			//主表
			_mainTable.Visible=DesignMode || RecordCount>0;
			//
			TableCell tc1=new TableCell();
			// There is one cell per section: total count, page record count, current/total page,
			// navigation images and the search box.
			TableCell tc2=new TableCell();
			TableCell tc3=new TableCell();
			TableCell tc4=new TableCell();
			TableCell tc5=new TableCell();
			//
			_mainRow.Cells.Add(tc1);
			// All five cells enter the row before any flag is checked, so a section that is
			// switched off still leaves an empty cell in the row.
			_mainRow.Cells.Add(tc2);
			_mainRow.Cells.Add(tc3);
			_mainRow.Cells.Add(tc4);
			_mainRow.Cells.Add(tc5);

			_mainTable.Rows.Add(_mainRow);
			// The table joins the control tree here, while the cells are filled by the flag checks
			// below.
			Controls.Add(_mainTable);

			//总记录行
			if(ShowRecCount)
			{
				_mainRow.Cells.Add(tc1);
				tc1.Controls.Add(_lblRecordCount);
				// The tooltip is read from view state at build time, like PageRecCountTip below.
				tc1.ToolTip=RecCountTip;
			}
			//当页记录数
			if(ShowPageRecCount)
			{
				_mainRow.Cells.Add(tc2);
				tc2.Controls.Add(_lblPageRecordCount);
				tc2.ToolTip=PageRecCountTip;
			}
			//当前页数//总共页数
			if(ShowPageCount)
			{
				_mainRow.Cells.Add(tc3);
 
				tc3.Controls.Add(_lblCurrentPageIndex);
				 
				// With the defaults this cell reads as the current index, a slash, the page count
				// and then PageStr.
				Label lblxg=new Label();

				lblxg.Text="/";
				tc3.Controls.Add(lblxg);
				tc3.Controls.Add(_lblPageCount);
				
				// This label is created anew on each build and is not kept in a field; its text
				// comes from PageStr alone.
				Label lblpage=new Label();
				
				lblpage.Text=PageStr;
				tc3.Controls.Add(lblpage);

			}
			//工具按钮
			if(ShowChildControls)
			{
				_mainRow.Cells.Add(tc4);
				// The image buttons and their click handlers are set up only in this branch, so
				// with ShowChildControls off no image navigation exists.
				BuildNavigateControls(tc4);
					
			}
			//查询标志
			if(ShowSearch)
			{
				_mainRow.Cells.Add(tc5);
				tc5.Controls.Add(_txtPageIndex);
				// The GO button is not a field; it is recreated and rewired on every build, and
				// its Click reaches _btnsearch_Click only when the tree is built again on the
				// postback.
				Button btn=new Button();
				btn.Text ="GO";
				
				btn.Click+=new EventHandler(this._btnsearch_Click);
				tc5.Controls.Add(btn);


			}
			 
		}
		 
		//子工具框架
		private void BuildNavigateControls(TableCell tc)
		{

		 
			// The handlers are attached to the field instances while the child table is built,
			// which places each image in its own cell.
			_imgfirst.Click+=new ImageClickEventHandler(this._imgfirst_Click);
			_imgprevious.Click +=new ImageClickEventHandler(this._imgprevious_Click);
			_imgnext.Click +=new ImageClickEventHandler(this._imgnext_Click);
			_imglast.Click +=new ImageClickEventHandler(this._imglast_Click);

			TableCell tc1=new TableCell();
			TableCell tc2=new TableCell();
			TableCell tc3=new TableCell();
			TableCell tc4=new TableCell();
			tc1.Controls.Add(_imgfirst);
			tc2.Controls.Add(_imgprevious);
			tc3.Controls.Add(_imgnext);
			tc4.Controls.Add(_imglast);
			_childRow.Cells.Add(tc1);
			_childRow.Cells.Add(tc2);
			_childRow.Cells.Add(tc3);
			_childRow.Cells.Add(tc4);

			_childTable.Rows.Add(_childRow);

			// The child table is nested inside the navigation cell of the main row.
			tc.Controls.Add(_childTable);

		}
		#endregion
		//
		private void _btnsearch_Click(object sender, System.EventArgs e)
		{
			int pagenumber=1;
			//获取需要到达的页码
			try
			{
				// Text that does not parse as an int, including empty text, leaves pagenumber at
				// 1. A parsed number is kept within 1..PageCount.
				pagenumber=int.Parse(_txtPageIndex.Text);
				// The number is clamped to the page range. If PageCount is 0, this line gives 0
				// and the next line raises it to 1.
				pagenumber=pagenumber>PageCount?PageCount:pagenumber;
				pagenumber=pagenumber<1?1:pagenumber;
			}
			catch
			{
			}
			//调用加载方法
			LoadEventMethod(pagenumber);
		}

		//导航按钮点击事件
		#region 按钮换页方法

		/// <summary>
		/// 首页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _imgfirst_Click(object sender, ImageClickEventArgs e)
		{
			// The first page is always number 1; the page index in this control starts at 1.
			LoadEventMethod(1);
		}
		private void _imglast_Click(object sender, ImageClickEventArgs e)
		{
			// The last page is the PageCount last stored by ResetUI.
			LoadEventMethod(PageCount);
		}
		private void _imgnext_Click(object sender, ImageClickEventArgs e)
		{
			// The index is not checked here; ResetLabelStatus hides this button on the last page,
			// so it is only offered when a next page exists.
			LoadEventMethod(CurrentPageIndex+1);
		}
		private void _imgprevious_Click(object sender, ImageClickEventArgs e)
		{

			// Likewise, this button is hidden on page 1 by ResetLabelStatus.
			LoadEventMethod(CurrentPageIndex-1);
		}

		//单击换页方法
		private void LoadEventMethod(int newpageindex)
		{
			// Stays 0 unless a ChangedPage handler assigns it.
			int recordcount=0;				//一次换页总共有的记录数
			// Without a subscriber a click changes nothing: the labels, the view state and the
			// button visibility all stay as they were.
			if(_changedPage!=null)
			{
				// The host loads the requested page and reports the total. This has to come before
				// ResetUI, which derives PageCount and PageRecordCount from that total.
				_changedPage(this,newpageindex,PageSize,out recordcount);
				//更新UI
				ResetUI(newpageindex,recordcount);
				//重置LABEL的状态 主要是按钮的可用性
				ResetLabelStatus();
			}
		}
		#endregion

		//重置label

		private void ResetLabelStatus()
		{
			// The box is refilled with the current page, so a number typed earlier does not linger
			// after the page changes.
			_txtPageIndex.Text=CurrentPageIndex.ToString();
			// With no records all four images are hidden, and the checks below are skipped.
			if(RecordCount==0)
			{
				//导航按钮初始化
				_imgfirst.Visible=false;
				_imgprevious.Visible=false;
				_imgnext.Visible=false;
				_imglast.Visible=false;
				 

				return;
			}
			_imgfirst.Visible=true;
			_imgprevious.Visible=true;
			_imgnext.Visible=true;
			_imglast.Visible=true;

			//首页时设为不可用
			if(CurrentPageIndex==1)
			{
				_imgfirst.Visible=false;
				_imgprevious.Visible=false;
			}
			if(CurrentPageIndex==PageCount)
			{
				_imgnext.Visible=false;
				_imglast.Visible=false;
			}
		}
		 
	}
}
