/*
 * Builds a paging bar that shows the total record count, the record count on the current page and
 * "current/total" pages, with first/previous/next/last links and a go-to-page box. Numbers, page
 * size, show flags and tip strings live in ViewState, while link captions and CSS classes live on
 * the child controls themselves. A link or GO click picks a target page and calls LoadEventMethod.
 * That raises ChangedPage, takes the new total record count back through an out parameter, then
 * recomputes the counts in ResetUI and sets the links' enabled state in ResetLabelStatus.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.WebControlsEx
{
	/// <summary>
	/// Renders as one outer table holding a single row of five cells; the navigation links sit in a
	/// nested table inside the fourth cell.
	/// </summary>
	public class PageControlNvg : System.Web.UI.WebControls.CompositeControl//-----类名
		,IPageControl
	{
		/// <summary>
		/// The tables and rows are created once per instance and reused each time the child
		/// controls are built.
		/// </summary>
		private Table _mainTable = new Table();		//主表
		private TableRow _mainRow = new TableRow();//---母表行
		private Table _childTable = new Table();	//子表
		private TableRow _childRow = new TableRow();//---子表行
		//页控件
		private Label _lblRecordCount = new Label();
		/// <summary>
		/// The four labels get their text only from the matching property setters, padded with
		/// &amp;nbsp; entities that Label writes out unencoded.
		/// </summary>
		private Label _lblPageRecordCount = new Label();
		private Label _lblCurrentPageIndex = new Label();
		private Label _lblPageCount = new Label();

		//功能控件
		private LinkButton _lkfirst = new LinkButton();
		private LinkButton _lkprevious = new LinkButton();
		private LinkButton _lknext = new LinkButton();
		private LinkButton _lklast = new LinkButton();
		/// <summary>
		/// Shows the current page after each refresh and is read as the target page when GO is
		/// clicked.
		/// </summary>
		private TextBox _txtPageIndex = new TextBox();//转到第几页的文本框


		/// <summary>
		/// 构造函数
		/// </summary>
		public PageControlNvg()
		{
			// Labels start at "0" so the bar shows numbers before any setter runs.
			_lblRecordCount.Text = "0";
			_lblPageRecordCount.Text = "0";
			_lblCurrentPageIndex.Text = "0";
			_lblPageCount.Text = "0";
			//缺省属性初定
			ViewState["_recordcount"] = 0;
			// Every getter casts its ViewState entry directly, and a missing key would come back
			// null, so each key read later gets a default here.
			ViewState["_pagerecordcount"] = 0;
			ViewState["_currentpageindex"] = 0;
			ViewState["_pagecount"] = 0;
			// PageSize is a divisor in ResetUI, so it must stay non-zero.
			ViewState["_pagesize"] = 10;

			ViewState["_currentpageindex"] = 0;
			ViewState["_showreccount"] = true;
			ViewState["_showpagereccount"] = true;
			ViewState["_showpagecount"] = true;
			ViewState["_showsearch"] = true;
			ViewState["_showchildcontrols"] = true;
			// Default captions for first, previous, next and last; FirstString, PreviousString,
			// NextString and LastString replace them.
			_lkfirst.Text = "首页";
			_lkprevious.Text = "上一页";
			_lknext.Text = "下一页";
			_lklast.Text = "尾页";
			_mainTable.CellPadding   = 0;
			_mainTable.CellSpacing  =1;
			_mainTable.BorderWidth =  Unit.Pixel(1);
			_childTable.CellPadding  = 0;
			_childTable.CellSpacing = 3;
			_childTable.BorderWidth = Unit.Pixel(1);
			// Keeps the go-to-page box narrow enough for a short page number.
			_txtPageIndex.Width = Unit.Pixel(20);
			_txtPageIndex.Attributes["size"] = "1";
			// Page suffix and the two cell tooltip texts; their keys differ from the numeric keys
			// "_recordcount" and "_pagerecordcount" only slightly, so keep them apart when
			// editing.
			ViewState["_page"] = "页";
			ViewState["_reccount"] = "记录总数";
			ViewState["_pagereccount"] = "当页记录数";
		}

		#region 页面属性

		//记录总数
		[Bindable(true),
		Category("U_Record"),
		DefaultValue(0),
		Description("记录总数")
		,Browsable(true)]
		public int RecordCount
		{
			set
			{
				// Setting the count also hides the whole bar when the value is zero or negative.
				ViewState["_recordcount"] = value;
				this._lblRecordCount.Text = "&nbsp;"+value.ToString()+"&nbsp;";
				if (value > 0)
					_mainTable.Visible = true;
				else
					_mainTable.Visible = false;
			}
			get
			{
				// Relies on the constructor's default; storing a non-int under this key would make
				// the cast throw.
				return (int)ViewState["_recordcount"];
			}//-----end get
		}//----end RecordCount

		//当页记录数
		[Bindable(true),
		Category("U_Record"),
		DefaultValue(0),
		Description("当页记录数")
		,Browsable(true)]
		public int PageRecordCount
		{
			set
			{
				// Only updates the number; it does not check it against PageSize.
				ViewState["_pagerecordcount"] = value;
				this._lblPageRecordCount.Text = "&nbsp;"+value.ToString()+"&nbsp;";
			}
			get
			{
				return (int)ViewState["_pagerecordcount"];
			}//-----end get
		}//----end PageRecordCount

		//当前页码
		[Category("U_Record"),
		DefaultValue(0),
		Bindable(true)
		,Browsable(true)
		,Description("当前页码")]
		public int CurrentPageIndex
		{
			set
			{
				// Page numbers are 1-based: the first link passes 1, and ResetLabelStatus compares
				// against 1 and PageCount; no range check is made here.
				ViewState["_currentpageindex"] = value;
                this._lblCurrentPageIndex.Text = "&nbsp;" + value.ToString() + "&nbsp;";
			}
			get
			{
				return (int)ViewState["_currentpageindex"];
			}//-----end get
		}//----end CurrentPageIndex

		//页码总数
		[Bindable(true),
		Category("U_Record"),
		DefaultValue(0),
		Description("总页数")
		,Browsable(true)]
		public int PageCount
		{
			set
			{
				// Usually set by ResetUI from RecordCount and PageSize rather than directly.
				ViewState["_pagecount"] = value;
				this._lblPageCount.Text = "&nbsp;"+value.ToString()+"&nbsp;";
			}
			get
			{
				return (int)ViewState["_pagecount"];
			}//-----end get
		}//----end PageCount

		//页面大小
		[Bindable(true),
		Category("U_Record"),
		DefaultValue(0),
		Description("页面大小")
		,Browsable(true)]
		public int PageSize
		{
			set
			{
				// Has no label; it is read by ResetUI and handed to ChangedPage handlers.
				ViewState["_pagesize"] = value;
			}
			get
			{
				return (int)ViewState["_pagesize"];
			}//-----end get
		}//------end PageSize

		//页控件，每个都允许显示或隐藏
		//显示记录总数
		[Bindable(true),
		Category("U_Show"),
		DefaultValue(true),
		Description("显示总记录数")
		,Browsable(true)]
		public bool ShowRecCount
		{
			set
			{
				// The show flags are read only while BuildChildControls runs, so changing one
				// after the children exist has no effect until they are built again.
				ViewState["_showreccount"] = value;
			}
			get
			{
				return (bool)ViewState["_showreccount"];
			}//------end get
		}//-----end ShowRecCount

		//显示当页记录个数
		[Bindable(true),
		Category("U_Show"),
		DefaultValue(true),
		Description("显示当页记录数")
		,Browsable(true)]
		public bool ShowPageRecCount
		{
			set
			{
				ViewState["_showpagereccount"] = value;
			}
			get
			{
				return (bool)ViewState["_showpagereccount"];
			}//------end get
		}//-----end ShowPageRecCount

		//页码
		[Bindable(true),
		Category("U_Show"),
		DefaultValue(true),
		Description("显示页码")
		,Browsable(true)]
		public bool ShowPageCount
		{
			set
			{
				ViewState["_showpagecount"] = value;
			}
			get
			{
				return (bool)ViewState["_showpagecount"];
			}//-----end get
		}//-----end ShowPageCount

		//查找，到第几页
		[Bindable(true),
		Category("U_Show"),
		DefaultValue(true),
		Description("显示查询按钮")
		,Browsable(true)]
		public bool ShowSearch
		{
			set
			{
				ViewState["_showsearch"] = value;
			}
			get
			{
				return (bool)ViewState["_showsearch"];
			}//-----end get
		}//------end ShowSearch

		//功能
		[Bindable(true),
		Category("U_Show"),
		DefaultValue(true),
		Description("显示导航工具")
		,Browsable(true)]
		public bool ShowChildControls
		{
			set
			{
				// Controls whether the nested table of first/previous/next/last links is built.
				ViewState["_showchildcontrols"] = value;
			}
			get
			{
				return (bool)ViewState["_showchildcontrols"];
			}//-----end get
		}//------end ShowChildControls

		//控件文字
		//首页文本
		[Bindable(true),
		Category("U_String"),
		DefaultValue(true),
		Description("首页文字说明")
		,Browsable(true)]
		public string FirstString
		{
			set
			{
				// Caption properties write straight to the link and keep no ViewState key of their
				// own here.
				this._lkfirst.Text = value;
			}//-----end set
			get
			{
				return this._lkfirst.Text;
			}//------end get
		}//-----end FirstString

		//上一页
		[Bindable(true),
		Category("U_String"),
		DefaultValue(true),
		Description("上一页文字说明")
		,Browsable(true)]
		public string PreviousString
		{
			set
			{
				this._lkprevious.Text = value;
			}//-----end set
			get
			{
				return this._lkprevious.Text;
			}//-----end get
		}//------end PreviousString

		//下一页
		[Bindable(true),
		Category("U_String"),
		DefaultValue(true),
		Description("下一页文字说明")
		,Browsable(true)]
		public string NextString
		{
			set
			{
				this._lknext.Text = value;
			}//-----end set
			get
			{
				return this._lknext.Text;
			}//------end get
		}//-----end NextString

		//末页
		[Bindable(true),
		Category("U_String"),
		DefaultValue(true),
		Description("尾页文字说明")
		,Browsable(true)]
		public string LastString
		{
			set
			{
				this._lklast.Text = value;
			}//-----end set
			get
			{
				return this._lklast.Text;
			}//-----end get
		}//------end LastString
		//第页
		[Bindable(true),
		Category("U_String"),
		DefaultValue(true),
		Description("页文字说明")
		,Browsable(true)]
		public string PageStr
		{
			set
			{
				// Text placed after the total page count, so with the default the cell reads like
				// "2/5页".
				ViewState["_page"] = value;
			}//-----end set
			get
			{
				return (string)ViewState["_page"];
			}//-----end get
		}//------end PageStr
		#endregion

		#region 控件的样式
		//---控件的样式
		//主表样式
		[Bindable(true),
		Category("U_CSS"),
		DefaultValue(true),
		Description("主表样式")
		,Browsable(true)]
		public string MainTableCSS
		{
			set
			{
				// The CSS properties forward to the child table or row, so they take effect
				// whenever those objects render.
				this._mainTable.CssClass = value;
			}//-----end set
			get
			{
				return this._mainTable.CssClass;
			}//-----end get
		}//-----end MainTableCSS

		//主行样式
		[Bindable(true),
		Category("U_CSS"),
		DefaultValue(true),
		Description("主行样式")
		,Browsable(true)]
		public string MainRowCSS
		{
			set
			{
				this._mainRow.CssClass = value;
			}//-----end set
			get
			{
				return this._mainRow.CssClass;
			}//------end get
		}//-----end MainRowCSS

		//子表样式
		[Bindable(true),
		Category("U_CSS"),
		DefaultValue(true),
		Description("子表样式")
		,Browsable(true)]
		public string ChildTableCSS
		{
			set
			{
				this._childTable.CssClass = value;
			}//-----end set
			get
			{
				return this._childTable.CssClass;
			}//-----end get
		}//-----end ChildTableCSS

		//子行样式
		[Bindable(true),
		Category("U_CSS"),
		DefaultValue(true),
		Description("子行样式")
		,Browsable(true)]
		public string ChildRowCSS
		{
			set
			{
				this._childRow.CssClass = value;
			}//-----end set
			get
			{
				return this._childRow.CssClass;
			}//------end get
		}//-----end ChildRowCSS

		#endregion 控件的样式

		#region ToolTip
		//记录总数
		[Bindable(true),
		Category("U_Tooltip"),
		DefaultValue(true),
		Description("总记录文字说明")
		,Browsable(true)]
		public string RecCountTip
		{
			set
			{
				// Becomes the tooltip of the total-record-count cell.
				ViewState["_reccount"] = value;
			}
			get
			{
				return (string)ViewState["_reccount"];
			}//------end get
		}//------end RecCountTip

		//当页记录数
		[Bindable(true),
		Category("U_Tooltip"),
		DefaultValue(true),
		Description("当页记录文字说明")
		,Browsable(true)]
		public string PageRecCountTip
		{
			set
			{
				// Becomes the tooltip of the page-record-count cell.
				ViewState["_pagereccount"] = value;
			}
			get
			{
				return (string)ViewState["_pagereccount"];
			}//------end get
		}//----end PageRecCountTip
		#endregion ToolTip

		#region 事件处理
		//ChangedPage事件
		public event ChangedPageHandler ChangedPage;
        //AjaxChangedPage事件
        public event EventHandler AjaxChangedPage;
        
		#endregion 事件处理

        /// <summary>
        /// Recomputes every number from a page index and a total; it does not touch the links'
        /// enabled state, which LoadEventMethod and CreateChildControls set afterwards through
        /// ResetLabelStatus.
        /// </summary>
        public void ResetUI(int Newpageindex, int Recordcount)
		{
			CurrentPageIndex = Newpageindex;
			RecordCount = Recordcount;
			// Ceiling division: 23 records with PageSize 10 gives 2 + 1 = 3 pages, 20 records
			// gives exactly 2.
			PageCount = Recordcount/PageSize + (Recordcount%PageSize > 0 ? 1:0 );
			// Only the last page can be partial: with 23 records, page 3 gets 23 % 10 = 3 and
			// pages 1 and 2 get 10.
			PageRecordCount = (Newpageindex==PageCount)?Recordcount%PageSize:PageSize;
			// A zero remainder means the last page is full, so with 20 records page 2 gets 10
			// rather than 0.
			if(PageRecordCount == 0)
			{
				PageRecordCount = PageSize;
			}
			_mainTable.Visible = Recordcount > 0;
		}//-----end ResetUI

		#region 标准控件
		/// <summary>
		/// 刷新控件
		/// </summary>
		protected override void RecreateChildControls()
		{
			// EnsureChildControls builds the children only if they do not exist yet, so this does
			// not force a rebuild.
			this.EnsureChildControls();
		}//-----end RecreateChildControls

		/// <summary>
		/// 创建CompositeControl的控件，包括子类和自己
		/// </summary>
		protected override void CreateChildControls()
		{
			// Cleared first so a rebuild does not stack a second table, then the links are synced
			// with the current page.
			Controls.Clear();
			BuildChildControls();
			ResetLabelStatus();
			base.CreateChildControls();
		}//------end CreateChildControls

		/// <summary>
		/// 构建CompositeControl的控件，包括子类和自己
		/// </summary>
		protected virtual void BuildChildControls()
		{
			//---Hidden unless there are records, which ResetUI may have set before this build
			_mainTable.Visible = this.DesignMode || RecordCount > 0;

			//定义控件
			TableCell tc1 = new TableCell();
			// Cells are local to each build, so the GO button created below is also new each time.
			TableCell tc2 = new TableCell();
			TableCell tc3 = new TableCell();
			TableCell tc4 = new TableCell();
			TableCell tc5 = new TableCell();
 
			// All five cells are added regardless of the show flags; the flags below only decide
			// which cells receive content.
			_mainRow.Cells.Add(tc1);
			_mainRow.Cells.Add(tc2);
			_mainRow.Cells.Add(tc3);
			_mainRow.Cells.Add(tc4);
			_mainRow.Cells.Add(tc5);
			_mainTable.Rows.Add(_mainRow);
			//--控制表加入当前控件
			Controls.Add(_mainTable);

			//构造页控件
			//是否加入总记录个数
			if(ShowRecCount == true)
			{
				_mainRow.Cells.Add(tc1);
				tc1.Controls.Add(_lblRecordCount);
                tc1.ToolTip = this.RecCountTip;
            }//-----end if

			//是否加入页记录个数
			if(ShowPageRecCount == true)
			{
				//加入本页记录控件
				_mainRow.Cells.Add(tc2);
				// The label text was already set by the PageRecordCount setter; here it is only
				// placed in its cell.
				tc2.Controls.Add(this._lblPageRecordCount);
                tc2.ToolTip = this.PageRecCountTip;
			}//-----end if

			//是否加入页码控件"当前页/总页数"
			if(this.ShowPageCount == true)
			{
				_mainRow.Cells.Add(tc3);
				tc3.Controls.Add(this._lblCurrentPageIndex);
				// Separator between current page and total, giving "current/total".
				Label l = new Label();
				l.Text = "/";
				tc3.Controls.Add(l);
				tc3.Controls.Add(_lblPageCount);
				Label p1 = new Label();
				p1.Text = PageStr;
				tc3.Controls.Add(p1);
			}//-----end if

			//是否显示操作功能控件
			if(ShowChildControls == true)
			{
				_mainRow.Cells.Add(tc4);
				// The nested link table goes into the fourth cell.
				BuildNavigateControls(tc4);
			}

			//---加入查找控件---查找到第几页
			if(ShowSearch == true)
			{
				_mainRow.Cells.Add(tc5);
				tc5.Controls.Add(this._txtPageIndex);
				// The button is created and wired during the build, so on a postback it must be
				// built again for its Click to reach the handler.
				Button b = new Button();
				b.Text = "GO";
				b.Click += new EventHandler(_btnsearch_Click);
				tc5.Controls.Add(b);
			}//-----end if show ShowSearch
		}//-----end BuildChildControls


		/// <summary>
		/// 构造功能函数
		/// </summary>
		private void BuildNavigateControls(TableCell tc)
		{
			// Handlers go on the field links, which persist across builds within the instance.
			_lkfirst.Click += new EventHandler(_lkfirst_Click);
			_lkprevious.Click += new EventHandler(_lkprevious_Click);
			_lknext.Click += new EventHandler(_lknext_Click);
			_lklast.Click += new EventHandler(_lklast_Click);

			// Each link gets its own cell in the single child row.
			TableCell tc1 = new TableCell();
			TableCell tc2 = new TableCell();
			TableCell tc3 = new TableCell();
			TableCell tc4 = new TableCell();

			tc1.Controls.Add(this._lkfirst);
			tc2.Controls.Add(this._lkprevious);
			tc3.Controls.Add(this._lknext);
			tc4.Controls.Add(this._lklast);

			_childRow.Cells.Add(tc1);
			_childRow.Cells.Add(tc2);
			_childRow.Cells.Add(tc3);
			_childRow.Cells.Add(tc4);

			_childTable.Rows.Add(_childRow);

			tc.Controls.Add(_childTable);
		}//------end BuildNavigateControls



		/// <summary>
		/// 搜索事件处理
		/// </summary>
		private void _btnsearch_Click(Object sender, System.EventArgs e)
		{
			// Text that is not a whole number falls back to page 1. A number that parses is kept
			// within 1..PageCount.
			int newpageindex = 1;
			try
			{
				newpageindex = int.Parse(_txtPageIndex.Text);
				// With PageCount 5, "9" becomes 5 and "0" becomes 1; "abc" makes Parse throw,
				// leaving 1. If PageCount is 0, any number ends at 1.
				newpageindex = newpageindex > PageCount ? PageCount : newpageindex;
				newpageindex = newpageindex < 1 ? 1 : newpageindex;
			}catch{}//-----whatever get what index view to first
			LoadEventMethod(newpageindex);
		}//----end _btnsearch_Click



		/// <summary>
		/// 首页事件处理
		/// </summary>
		private void _lkfirst_Click(Object sender, System.EventArgs e)
		{
			LoadEventMethod(1);
		}//----end _lkfirst_Click

		/// <summary>
		/// 尾页事件处理
		/// </summary>
		private void _lklast_Click(Object sender, System.EventArgs e)
		{
			// With no records PageCount is 0, but ResetLabelStatus then disables this link.
			LoadEventMethod(PageCount);
		}//------end _lklast_Click

		/// <summary>
		/// 下页事件处理
		/// </summary>
		private void _lknext_Click(Object sender, System.EventArgs e)
		{
			// No upper bound here; ResetLabelStatus disables next on the last page, so a click
			// cannot go past it.
			LoadEventMethod(CurrentPageIndex+1);
		}//-----------end _lknext_Click

		/// <summary>
		/// 上一页事件处理
		/// </summary>
		private void _lkprevious_Click(Object sender, System.EventArgs e)
		{
			// No lower bound here; previous is disabled on page 1 by ResetLabelStatus.
			LoadEventMethod(CurrentPageIndex-1);
		}

        private void LoadEventMethod(int newpageindex)
		{
			// The handler reports the new total record count through this out value, which ResetUI
			// then uses for page counts.
			int recordcount = 0;
            // With no subscriber nothing happens: the page index, labels and links stay as they
            // were.
            if (ChangedPage != null)
            {
                ChangedPage(this, newpageindex, this.PageSize, out recordcount);
                ResetUI(newpageindex, recordcount);
                ResetLabelStatus();
            }
		}//----end LoadEventMethod
        
		/// <summary>
		/// 归位页记录情况
		/// </summary>
		private void ResetLabelStatus()
		{
			// Writes the current page back into the box, replacing whatever the user typed.
			this._txtPageIndex.Text = CurrentPageIndex.ToString();
			// With no records every link is disabled and the page checks are skipped.
			if(RecordCount == 0)
			{
				_lkfirst.Enabled=false;
				_lkprevious.Enabled=false;
				_lknext.Enabled=false;
				_lklast.Enabled=false;
				return ;
			}
			// All links are enabled first, then the page checks turn off the ones that do not
			// apply.
			_lkfirst.Enabled=true;
			_lkprevious.Enabled=true;
			_lknext.Enabled=true;
			_lklast.Enabled=true;
			if(CurrentPageIndex==1)
			{
				_lkfirst.Enabled=false;
				_lkprevious.Enabled=false;
			}
			// On a single-page result the page is both 1 and PageCount, so all four links end up
			// disabled.
			if(CurrentPageIndex==PageCount)
			{
				_lknext.Enabled=false;
				_lklast.Enabled=false;
			}
		}//------end ResetLabelStatus
		#endregion
	}//-----end PageControlNvg
}//------end System.Web.UI.WebControlsEx
