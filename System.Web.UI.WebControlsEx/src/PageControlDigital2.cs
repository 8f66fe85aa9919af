/*
 * Renders a paging bar as a composite control. The bar is a table holding a total-record label, a
 * current-page-record label, a "current / total" page label, a strip of navigation buttons, and a
 * text box with a GO button. The navigation strip has first and previous image buttons, a row of
 * numbered link buttons, then next and last image buttons. All settings and paging state live in
 * ViewState, so the counts and the window of page numbers shown survive postbacks. Every click
 * leads to LoadEventMethod, which clamps the requested page, raises ChangedPage (or
 * AjaxChangedPage when only that has a handler), then calls ResetUI, UpdateDigitalBar and
 * ResetLabelStatus in that order. The numbered links are created once per build and afterwards
 * only relabelled; previous and next jump a whole window of numbers rather than one page.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;

namespace System.Web.UI.WebControlsEx
{
	/// <summary>
	/// Host pages drive the control in one of two ways: they handle ChangedPage, which hands back
	/// the record count through an out parameter, or they call ResetUI directly with a page index
	/// and a total.
	/// </summary>
	public class PageControlDigital2 : System.Web.UI.WebControls.CompositeControl,IPageControl
	{
		#region 表格

		//主表
		private System.Web.UI.WebControls.Table _mainTable=new System.Web.UI.WebControls.Table();
		/// <summary>
		/// _mainRow holds the five cells of the outer bar, and _mainTable is the only child added
		/// to this control, so hiding _mainTable hides the whole pager.
		/// </summary>
		private System.Web.UI.WebControls.TableRow _mainRow=new System.Web.UI.WebControls.TableRow();

		//小表
		private System.Web.UI.WebControls.Table _childTable=new System.Web.UI.WebControls.Table();
		/// <summary>
		/// _childRow is kept as a field because UpdateDigitalBar and ResetUI reach its link cells
		/// by index on later postbacks, after BuildNavigateControls has filled it.
		/// </summary>
		private System.Web.UI.WebControls.TableRow _childRow=new System.Web.UI.WebControls.TableRow();

		#endregion 
    
		#region 标签

		/// <summary>
		/// The labels are fields so the count property setters can rewrite their text whether or
		/// not the child controls have been built yet.
		/// </summary>
		private System.Web.UI.WebControls.Label _lblRecordCount=new System.Web.UI.WebControls.Label();
		private System.Web.UI.WebControls.Label _lblPageRecordCount=new System.Web.UI.WebControls.Label();
		private System.Web.UI.WebControls.Label _lblCurrentPageIndex=new System.Web.UI.WebControls.Label();
		private System.Web.UI.WebControls.Label _lblPageCount=new System.Web.UI.WebControls.Label();

		#endregion

		#region 链接按钮
        
		/// <summary>
		/// The image buttons are fields so the image URL and tooltip properties can forward
		/// straight to them, and so ResetLabelStatus can toggle Enabled on them.
		/// </summary>
		private System.Web.UI.WebControls.ImageButton _imgfirst=new System.Web.UI.WebControls.ImageButton();
		private System.Web.UI.WebControls.ImageButton _imgprevious=new System.Web.UI.WebControls.ImageButton();
		private System.Web.UI.WebControls.ImageButton _imgnext=new System.Web.UI.WebControls.ImageButton();
		private System.Web.UI.WebControls.ImageButton _imglast=new System.Web.UI.WebControls.ImageButton();

		#endregion
        
		#region 文本框

		/// <summary>
		/// The GO handler reads this text box, and ResetLabelStatus and ResetUI rewrite it with the
		/// current page number.
		/// </summary>
		private System.Web.UI.WebControls.TextBox _txtPageIndex=new System.Web.UI.WebControls.TextBox();
		private System.Web.UI.WebControls.TableCell _tcDigital=new System.Web.UI.WebControls.TableCell();


		#endregion
        
		#region event处理
    
		/// <summary>
		/// LoadEventMethod prefers ChangedPage over AjaxChangedPage. A ChangedPage handler must
		/// fill the out record count for the requested page, because ResetUI uses that count to
		/// recompute the page count.
		/// </summary>
		public event ChangedPageHandler ChangedPage;
		//定义Masterpage调用时事件
		public event EventHandler AjaxChangedPage; 
    
		#endregion 

		#region 公开属性
        
		///<summary>
		///当前页
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(0)]
		[Category("U_Record"),Description("当前页码")]
		public int CurrentPageIndex
		{
			get
			{
				// The int, bool and Color getters unbox ViewState entries directly, so every key
				// must be seeded, which the constructor does. Casting a missing entry to a value
				// type would throw.
				return (int)this.ViewState["_currentpageindex"];
			}
            
			set
			{
				this.ViewState["_currentpageindex"]=value;
				// The label text is padded with non-breaking spaces; for example, the value 3
				// renders as "&nbsp;3&nbsp;".
				_lblCurrentPageIndex.Text= "&nbsp;"+value.ToString() + "&nbsp;" ;
			}
		}

		///<summary>
		///总记录数
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(0)]
		[Category("U_Record"),Description("记录总数")]
		public int RecordCount
		{
			get
			{
				return (int)this.ViewState["_recordcount"];
			}
            
			set
			{
				this.ViewState["_recordcount"]=value;
				_lblRecordCount.Text="&nbsp;"+value.ToString() + "&nbsp;";
				// Setting the total also hides the whole bar when the total is zero or negative,
				// so an empty result shows no pager.
				_mainTable.Visible=(value>0)?true:false;
			}
		}
        
		///<summary>
		///当前页的记录数
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(0)]
		[Category("U_Record"),Description("当页记录数")]
		public int PageRecordCount
		{
			get
			{
				return (int)this.ViewState["_pagerecordcount"];
			}
            
			set
			{
				this.ViewState["_pagerecordcount"]=value;
				_lblPageRecordCount.Text="&nbsp;"+value.ToString() + "&nbsp;";
			}
		}
        
		///<summary>
		///总页数
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(0)]
		[Category("U_Record"),Description("总页数")]
		public int PageCount
		{
			get
			{
				return (int)this.ViewState["_pagecount"];
			}
            
			set
			{
				this.ViewState["_pagecount"]=value;
				_lblPageCount.Text="&nbsp;"+value.ToString() + "&nbsp;";
			}
		}

		///<summary>
		///页面记录大小
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(0)]
		[Category("U_Record"),Description("页面大小")]
		public int PageSize
		{
			get
			{
				return (int)this.ViewState["_pagesize"];
			}
            
			set
			{
				// PageSize is the divisor in ResetUI's page-count formula and is passed to
				// ChangedPage handlers, so it must be non-zero.
				this.ViewState["_pagesize"]=value;
			}
		}

    
		#region Digital

		///<summary>
		///处理浏览过大时的页面显示
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(10)]
		[Category("U_Record"),Description("数字按钮个数")]
		public int DigitalBars
		{
			get
			{
				return (int)this.ViewState["_digitalbars"];
			}
            
			set
			{
				this.ViewState["_digitalbars"]=value;
				// MidPosition is half the bar count rounded up: 10 bars give 5, and 7 bars give 3
				// + 1 = 4. UpdateDigitalBar centres the window on the current page with it, and
				// the previous and next handlers jump by it.
				this.MidPosition=(value)/2 + (value)%2;
			}
		}
        
		#endregion


		///<summary>
		///显示总记录数
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Show"),Description("显示总记录数")]
		public bool ShowRecCount
		{
			get
			{
				return (bool)this.ViewState["_showreccount"];
			}
            
			set
			{
				this.ViewState["_showreccount"]=value;
			}
		}
        
		///<summary>
		///显示当页的记录数
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Show"),Description("显示当页记录数")]
		public bool ShowPageRecCount
		{
			get
			{
				return (bool)this.ViewState["_showpagereccount"];
			}
            
			set
			{
				this.ViewState["_showpagereccount"]=value;
			}
		}

		///<summary>
		///显示页码数
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Show"),Description("显示页码")]
		public bool ShowPageCount
		{
			get
			{
				return (bool)this.ViewState["_showpagecount"];
			}
            
			set
			{
				this.ViewState["_showpagecount"]=value;
			}
		}

		///<summary>
		///显示查询框
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Show"),Description("显示查询按钮")]
		public bool ShowSearch
		{
			get
			{
				return (bool)this.ViewState["_showsearch"];
			}
            
			set
			{
				this.ViewState["_showsearch"]=value;
			}
		}

		///<summary>
		///显示页面导航工具
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Show"),Description("显示导航工具")]
		public bool ShowChildControls
		{
			get
			{
				return (bool)this.ViewState["_showchildcontrols"];
			}
            
			set
			{
				this.ViewState["_showchildcontrols"]=value;
			}
		}

		#endregion 

		#region 公共样式属性
        
		///<summary>
		///First图片样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("首页图片路径")]
		public string FirstImgURI
		{
			get
			{
				return this._imgfirst.ImageUrl;
			}
            
			set
			{
				this._imgfirst.ImageUrl=value;
			}
		}
        
		///<summary>
		///Previous图片样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("上一页图片路径")]
		public string PreviousImgURI
		{
			get
			{
				return this._imgprevious.ImageUrl;
			}
            
			set
			{
				this._imgprevious.ImageUrl=value;
			}
		}
        
		///<summary>
		///Next图片样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("下一页图片路径")]
		public string NextImgURI
		{
			get
			{
				return this._imgnext.ImageUrl;
			}
            
			set
			{
				this._imgnext.ImageUrl=value;
			}
		}
        
		///<summary>
		///Last图片样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("尾页图片路径")]
		public string LastImgURI
		{
			get
			{
				return this._imglast.ImageUrl;
			}
            
			set
			{
				this._imglast.ImageUrl=value;
			}
		}


		///<summary>
		///First样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("首页文字说明")]
		public string FirstTooltip
		{
			get
			{
				return this._imgfirst.ToolTip;
			}
            
			set
			{
				this._imgfirst.ToolTip=value;
			}
		}
        
		///<summary>
		///Previous样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("上一页文字说明")]
		public string PreviousTooltip
		{
			get
			{
				return this._imgprevious.ToolTip;
			}
            
			set
			{
				this._imgprevious.ToolTip=value;
			}
		}
        
		///<summary>
		///Next样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("下一页文字说明")]
		public string NextTooltip
		{
			get
			{
				return this._imgnext.ToolTip;
			}
            
			set
			{
				this._imgnext.ToolTip=value;
			}
		}
        
		///<summary>
		///Last样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("尾页文字说明")]
		public string LastTooltip
		{
			get
			{
				return this._imglast.ToolTip;
			}
            
			set
			{
				this._imglast.ToolTip=value;
			}
		}

		///<summary>
		///Page标签
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_String"),Description("页文字说明")]
		public string PageStr
		{
			get
			{
				return (string)this.ViewState["_page"];    
			}
            
			set
			{
				this.ViewState["_page"]=value;
			}
		}
        
		///<summary>
		///RecCount字符串
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Tooltip"),Description("总记录文字说明")]
		public string RecCountTip
		{
			get
			{
				return (string)this.ViewState["_reccount"];    
			}
            
			set
			{
				this.ViewState["_reccount"]=value;
			}
		}
        

		///<summary>
		///PageRecCount字符串
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_Tooltip"),Description("当页记录文字说明")]
		public string PageRecCountTip
		{
			get
			{
				return (string)this.ViewState["_pagereccount"];    
			}
            
			set
			{
				this.ViewState["_pagereccount"]=value;
			}
		}
        
		///<summary>
		///本表样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_CSS"),Description("主表样式")]
		public string MainTableCSS
		{
			get
			{
				return _mainTable.CssClass;
			}
            
			set
			{
				_mainTable.CssClass=value;
			}
		}
        
		///<summary>
		///本行样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_CSS"),Description("主行样式")]
		public string MainRowCSS
		{
			get
			{
				return _mainRow.CssClass;
			}
            
			set
			{
				_mainRow.CssClass=value;
			}
		}

		///<summary>
		///本表样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_CSS"),Description("子表样式")]
		public string ChildTableCSS
		{
			get
			{
				return _childTable.CssClass;
			}
            
			set
			{
				_childTable.CssClass=value;
			}
		}
        
		///<summary>
		///本行样式
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_CSS"),Description("子行样式")]
		public string ChildRowCSS
		{
			get
			{
				return _childRow.CssClass;
			}
            
			set
			{
				_childRow.CssClass=value;
			}
		}


		///<summary>
		///Digital背景颜色
		///</summary>
		[Bindable(true),Browsable(true),DefaultValue(true)]
		[Category("U_CSS"),Description("数字按钮选中背景色")]
		public System.Drawing.Color SelectedIndexColor
		{
			get
			{
				// The constructor default is Color.Empty, which leaves the selected link in its
				// normal color; in that case only bold type marks the selected link.
				return (Color)this.ViewState["_selectedbkcolor"];
			}
            
			set
			{
				this.ViewState["_selectedbkcolor"]=value;
			}
		}
        
		#endregion

		#region State

		private bool IsFirstLoad
		{
			get
			{
				// IsFirstLoad starts out true. BuildDigitalBar reads it to decide whether links
				// beyond PageCount are left blank.
				return (bool)this.ViewState["_isfirstload"]; 	
			}
            
			set
			{
				this.ViewState["_isfirstload"]=value;
			}
		}

		#endregion

		#region 构造函数

 
		/// <summary>
		/// The constructor seeds every ViewState key that the getters unbox, so reading any
		/// property before it is assigned returns these defaults instead of throwing.
		/// </summary>
		public PageControlDigital2()
		{
			_lblRecordCount.Text="0";
			_lblPageRecordCount.Text="0";
			_lblCurrentPageIndex.Text="0";
			_lblPageCount.Text="0";
            
			this.ViewState["_recordcount"]=0;
			this.ViewState["_pagerecordcount"]=0;
			this.ViewState["_currentpageindex"]=0;
			this.ViewState["_pagecount"]=0;
			// The default page size is 10 records. ResetUI divides by this value.
			this.ViewState["_pagesize"]=10;
			this.ViewState["_currentpageindex"]=0;
            
			this.ViewState["_showreccount"]=true;
			this.ViewState["_showpagereccount"]=true;
			this.ViewState["_showpagecount"]=true;
			this.ViewState["_showsearch"]=true;
			// All show flags default to true, so a fresh control builds every cell.
			this.ViewState["_showchildcontrols"]=true;
			this.ViewState["_isfirstload"]=true;

			// These are app-relative image paths. Setting FirstImgURI, PreviousImgURI, NextImgURI
			// or LastImgURI replaces them.
			_imgfirst.ImageUrl="~/Images/First.gif";
            
			_imgprevious.ImageUrl="~/Images/Previous.gif";
            
			_imgnext.ImageUrl="~/Images/Next.gif";
            
			_imglast.ImageUrl="~/Images/Last.gif";
            
			_mainTable.CellPadding=0;
			_mainTable.CellSpacing=1;
			_mainTable.BorderWidth=Unit.Pixel(1);

			_childTable.CellPadding=0;
			_childTable.CellSpacing=1;
			_childTable.BorderWidth=Unit.Pixel(1);
            
			_txtPageIndex.Width=Unit.Pixel(20);
			// The text box is kept narrow so it fits a short page number beside the GO button.
			_txtPageIndex.Attributes["size"]="1";
            
			// These are the default texts: PageStr is appended after the "current / total" label,
			// and the other two become tooltips on the count cells.
			this.ViewState["_page"]="页";
			this.ViewState["_reccount"]="记录总数";
			this.ViewState["_pagereccount"]="当页记录数";
            
			this.ViewState["_startposition"]=0;
			this.ViewState["_endposition"]=0;
			this.ViewState["_digitalbars"]=10;
			// The default _midposition of 5 matches the default of 10 bars under the DigitalBars
			// setter's formula (10/2 + 10%2 = 5). The constructor writes both keys directly and
			// bypasses the setter, so the two defaults must be changed together.
			this.ViewState["_midposition"]=5;
			this.ViewState["_selectedbkcolor"]=System.Drawing.Color.Empty;

			this.ViewState["_sysload"]=true;
		}

		#endregion 

		#region 事件处理方法

		/// <summary>
		/// EnsureChildControls calls CreateChildControls only when the children are not yet marked
		/// as created, so this rebuilds nothing once the tree exists.
		/// </summary>
		protected override void RecreateChildControls()
		{
			this.EnsureChildControls();
		}
    
 

		protected override void CreateChildControls()
		{
			// Clearing first keeps a repeated build from adding a second copy of the table to this
			// control.
			this.Controls.Clear();
			BuildChildControls();
			// ResetLabelStatus runs after every build so that the text box and the enabled state
			// of the four image buttons match the counts and the window restored from ViewState.
			ResetLabelStatus(); //--要求无论如何都要执行的程序
			base.CreateChildControls();
		}

		/// <summary>
		/// Adds five cells to the main row and the main table to this control, then fills each cell
		/// only when its Show flag is true. The method is virtual, so a derived class can replace
		/// the layout.
		/// </summary>
		protected virtual void BuildChildControls()
		{
			System.Web.UI.WebControls.TableCell _tcRecCount=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcPageRecCount=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcPageCount=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcChildControls=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcPageChange=new System.Web.UI.WebControls.TableCell();
			
			_mainRow.Cells.Add(_tcRecCount);
            _mainRow.Cells.Add(_tcPageRecCount);
			_mainRow.Cells.Add(_tcPageCount);
			_mainRow.Cells.Add(_tcChildControls);	
			_mainRow.Cells.Add(_tcPageChange);	

            _mainTable.Rows.Add(_mainRow);
			this.Controls.Add(_mainTable);
            
			//build recordcount
			if(ShowRecCount)
			{
				_mainRow.Cells.Add(_tcRecCount);
				_tcRecCount.Controls.Add(_lblRecordCount);
				_tcRecCount.ToolTip=RecCountTip;
			}

			if(ShowPageRecCount)
			{
				_mainRow.Cells.Add(_tcPageRecCount);
				_tcPageRecCount.Controls.Add(this._lblPageRecordCount);
				_tcPageRecCount.ToolTip=PageRecCountTip;
			}

			if(ShowPageCount)
			{
				_mainRow.Cells.Add(_tcPageCount);
				//foramt string
				_tcPageCount.Controls.Add(_lblCurrentPageIndex);
                
				// With the default texts, this cell renders as the current label, "/", the total
				// label and PageStr, for example " 3 / 12 页".
				System.Web.UI.WebControls.Label _separate=new System.Web.UI.WebControls.Label();
				_separate.Text="/";
                
				_tcPageCount.Controls.Add(_separate);
				_tcPageCount.Controls.Add(_lblPageCount);
                 
				System.Web.UI.WebControls.Label _tempLabel=new System.Web.UI.WebControls.Label();
				_tempLabel.Text=this.PageStr;
				_tcPageCount.Controls.Add(_tempLabel);
			}
            
			// The navigation strip is built only when ShowChildControls is true. LoadEventMethod
			// checks the same flag before updating the links.
			if(ShowChildControls)
			{
				_mainRow.Cells.Add(_tcChildControls);
				BuildNavigateControls(_tcChildControls);
			}
            
			if(ShowSearch)
			{
				_mainRow.Cells.Add(_tcPageChange);
				_tcPageChange.Controls.Add(_txtPageIndex);
                
				// The GO button is created and wired on every build, so its postback click can be
				// routed to _btnsearch_Click.
				System.Web.UI.WebControls.Button _btnSearch=new System.Web.UI.WebControls.Button();
				_btnSearch.Text="GO";
				_btnSearch.Click+=new EventHandler(this._btnsearch_Click);
				_tcPageChange.Controls.Add(_btnSearch);
			}
		}
    
		/// <summary>
		/// Wires the four image buttons to their handlers, lays them out around the numbered links
		/// in a nested table, and places that table in tc.
		/// </summary>
		private void BuildNavigateControls(System.Web.UI.WebControls.TableCell tc)
		{
			this._imgfirst.Click+=new ImageClickEventHandler(this._imgfirst_Click);
			this._imgprevious.Click+=new ImageClickEventHandler(this._imgprevious_Click);

			_imgnext.Click+=new ImageClickEventHandler(this._imgnext_Click);
			this._imglast.Click+=new ImageClickEventHandler(this._imglast_Click);
            
			System.Web.UI.WebControls.TableCell _tcFirst=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcPrevious=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcNext=new System.Web.UI.WebControls.TableCell();
			System.Web.UI.WebControls.TableCell _tcLast=new System.Web.UI.WebControls.TableCell();

			// Each image button sits in its own cell, so a row built with DigitalBars links holds
			// DigitalBars + 4 cells.
			_tcFirst.Controls.Add(_imgfirst);
			_tcPrevious.Controls.Add(_imgprevious);
			_tcNext.Controls.Add(_imgnext);
			_tcLast.Controls.Add(_imglast);
			
			_childRow.Cells.Add(_tcFirst);	
			_childRow.Cells.Add(_tcPrevious);	
            
			// The order first, previous, links, next, last fixes the cell indexes that
			// UpdateDigitalBar and ResetUI rely on.
			BuildDigitalBar(_childRow);

			_childRow.Cells.Add(_tcNext);	
			_childRow.Cells.Add(_tcLast);	
    
			_childTable.Rows.Add(_childRow);
             
			tc.Controls.Add(_childTable);
		}

        
		/// <summary>
		/// Always creates DigitalBars link cells, even when there are fewer pages, so ResetUI and
		/// UpdateDigitalBar find a link in every cell they index. When IsFirstLoad is false, every
		/// link is numbered 1 to DigitalBars.
		/// </summary>
		private void BuildDigitalBar(System.Web.UI.WebControls.TableRow trow)
		{
			int _bars=this.DigitalBars;
			int _pagecount=this.PageCount;
			
			if(!this.IsFirstLoad)
			{
				_pagecount=_bars;  	
			}
            
			for(int i=1;i<=_bars;i++)
			{
				System.Web.UI.WebControls.TableCell _tc=new System.Web.UI.WebControls.TableCell();
				System.Web.UI.WebControls.LinkButton _lk=new System.Web.UI.WebControls.LinkButton();
				// A fresh build assumes page 1, so the first link starts highlighted.
				if(i==1)
				{
					_lk.ForeColor=SelectedIndexColor;
					_lk.Font.Bold=true;
				}
				
				// For example, 10 bars and 4 pages give visible links 1 to 4, plus six blank
				// zero-width links whose argument "1" leads to page 1 if clicked.
				if(i<=_pagecount)
				{
					_lk.Text ="&nbsp;"+i.ToString()+"&nbsp;" ;
					_lk.CommandArgument=i.ToString();
					_lk.Width=Unit.Pixel(18); 
				}
				else
				{
					_lk.Text =String.Empty;
					_lk.CommandArgument="1";
					_lk.Width=Unit.Pixel(0); 
				}

				// All links share one handler, which reads the target page from CommandArgument.
				_lk.Click+=new EventHandler(this._digitalLK_Click);
				_tc.Controls.Add(_lk);
				trow.Cells.Add(_tc);
			}
		}
        
		//页面加载方法
		private void UpdateDigitalBar(System.Web.UI.WebControls.TableRow trow)
		{
			//计算startpoint,endpoint

			//系统函数，：防止change时的 Pagecount>datable.createindex()
			StartPosition=CurrentPageIndex-MidPosition+1;
			// The window runs from Start = current − Mid + 1 to End = current + Mid − Bars%2. With
			// 10 bars (Mid 5) and page 8 it is 4..13; with 7 bars (Mid 4) and page 8 it is 5..11.
			// Before clamping, the window is always Bars numbers wide.
			EndPosition=CurrentPageIndex+MidPosition - DigitalBars%2;
			
			//处理首部溢出
			if(StartPosition<1)
			{
				// Near the front the window snaps to 1..Bars: for example, page 2 with 10 bars
				// gives start −2, which becomes the window 1..10.
				StartPosition=1;
				EndPosition=DigitalBars;
			}
			//处理尾部溢出
			if(EndPosition>=PageCount)
			{
				// Near the end the window is pinned to the last page and shifted back. For
				// example, 12 pages, page 10 and 10 bars give end 15 → 12 and start 3. With only 5
				// pages the start falls to −4 and is raised to 1.
				EndPosition=PageCount;
				StartPosition= EndPosition-(DigitalBars - 1);
				if(StartPosition<1)
				{
					StartPosition=1;
				}
			}
           


			// Only min(DigitalBars, PageCount) links are relabelled here; the remaining links keep
			// whatever text they already had.
			int tempcounter= DigitalBars > PageCount ? PageCount : DigitalBars;

			// The cell index starts at 2 because cells 0 and 1 hold the first and previous
			// buttons; k counts page numbers up from StartPosition.
			for(int i=2,k=StartPosition;i< tempcounter+2;i++)
			{
				System.Web.UI.WebControls.LinkButton _tempLK=trow.Cells[i].Controls[0] as System.Web.UI.WebControls.LinkButton;
				_tempLK.Text="&nbsp;" + k.ToString() + "&nbsp;" ;
				_tempLK.CommandArgument=k.ToString();
                
				// The link matching CurrentPageIndex is highlighted and every other relabelled
				// link is reset, so only one link stays selected.
				if(this.CurrentPageIndex==Int32.Parse(_tempLK.CommandArgument))
				{
					_tempLK.ForeColor=SelectedIndexColor;
					_tempLK.Font.Bold=true;
				}
				else
				{
					_tempLK.ForeColor= System.Drawing.Color.Empty;
					_tempLK.Font.Bold=false;
				}
				k++;
			}

		}

		private void _btnsearch_Click(object sender, System.EventArgs e)
		{
			// If the text does not parse, Parse throws, the empty catch swallows the exception,
			// and the request falls back to page 1. Numbers above PageCount are capped here;
			// numbers below 1 are raised in LoadEventMethod.
			int _newpage=1;
			try
			{
				_newpage=Int32.Parse(_txtPageIndex.Text);
				_newpage=_newpage>this.PageCount ? this.PageCount : _newpage;
			}
			catch
			{
			}

			LoadEventMethod(_newpage);
		}

		
		private void _imgfirst_Click(object sender, ImageClickEventArgs e)
		{
			// The first button always requests page 1.
			LoadEventMethod(1);
		}

		private void _imglast_Click(object sender, ImageClickEventArgs e)
		{
			// The last button requests PageCount, which is the count stored on the previous
			// ResetUI.
			LoadEventMethod(this.PageCount);
		}

		private void _imgnext_Click(object sender, ImageClickEventArgs e)
		{
			// Next jumps past the visible window rather than one page. For example, window 4..13
			// with Mid 5 asks for 18; LoadEventMethod caps that at PageCount, and UpdateDigitalBar
			// then centres the window on the result.
			LoadEventMethod(this.EndPosition+this.MidPosition);
		}
		
		private void _imgprevious_Click(object sender, ImageClickEventArgs e)
		{
			int _tempval=this.StartPosition - this.MidPosition;
			// Previous steps back by Mid, plus one more when DigitalBars is even. For example,
			// window 11..20 with 10 bars asks for 11 − 5 − 1 = 5. Results below 1 become 1 in
			// LoadEventMethod.
			int _tempstatus= this.DigitalBars % 2 !=0 ? 0 : 1 ; 
			LoadEventMethod(_tempval-_tempstatus );
		}

		private void _digitalLK_Click(object sender, EventArgs e)
		{
			System.Web.UI.WebControls.LinkButton _linkbtn=sender as System.Web.UI.WebControls.LinkButton;
			// The argument is always a number written by BuildDigitalBar, UpdateDigitalBar or
			// ResetUI; blank links carry "1".
			LoadEventMethod(Int32.Parse(_linkbtn.CommandArgument));
		}
        
		/// <summary>
		/// Clamps the request into 1..PageCount, checking the lower bound first, so with a
		/// PageCount of 0 the request ends up as 0. When neither event has a handler, nothing is
		/// raised and the display is not updated.
		/// </summary>
		private void LoadEventMethod(int newpageindex)
		{
			int recordcount=0;
            
			//Page
			if(newpageindex<1)
			{
				newpageindex=1;
			}
			if(newpageindex> this.PageCount)
			{
				newpageindex=this.PageCount;
			}
            
			
			if(ChangedPage!=null)
			{
				// The handler receives the clamped page and PageSize and returns the total record
				// count for the query.
				ChangedPage(this,newpageindex,PageSize,out recordcount);
				// Order matters. ResetUI sets CurrentPageIndex and PageCount, UpdateDigitalBar uses
				// them to set the window, and ResetLabelStatus reads the window to enable the
				// buttons.
				ResetUI(newpageindex,recordcount);
				//build digital
				if(ShowChildControls)
				{
					UpdateDigitalBar(_childRow);
				}
                
				this.ResetLabelStatus();
			}
			else if(AjaxChangedPage != null)
			{
				// NewPageIndex is set before the event is raised so the handler can read which
				// page was requested. ResetUI reads RecordCount only after the handler returns, so
				// any total the handler assigns to RecordCount is used.
				NewPageIndex = newpageindex;
				AjaxChangedPage(this,null);		//raise even
				ResetUI(newpageindex,this.RecordCount);
                
				if(ShowChildControls)
				{
					UpdateDigitalBar(_childRow);
				}
                
				this.ResetLabelStatus();
			}
		}
        
		/// <summary>
		/// Copies the current page into the text box and sets Enabled on the four image buttons
		/// from the counts and the window of page numbers.
		/// </summary>
		private void ResetLabelStatus()
		{
			_txtPageIndex.Text=CurrentPageIndex.ToString();
			// With no records every button is disabled and the later checks are skipped.
			if(RecordCount==0)
			{
				this._imgfirst.Enabled=false;
				this._imgprevious.Enabled=false;
				this._imgnext.Enabled=false;
				this._imglast.Enabled=false;
				return ;
			}
			else
			{
				this._imgfirst.Enabled=true;
				this._imgprevious.Enabled=true;
				this._imgnext.Enabled=true;
				this._imglast.Enabled=true;
			}

			//If the current index is 1st or equals page count
			if(CurrentPageIndex==1)
			{
				// On page 1 there is nothing before, so first and previous are turned off; on the
				// last page, next and last are turned off.
				this._imgfirst.Enabled=false;
				this._imgprevious.Enabled=false;
			}
            
			if(CurrentPageIndex==PageCount)
			{
				this._imgnext.Enabled=false;
				this._imglast.Enabled=false;
			}
            
			// Because next and previous jump by a window, next is also disabled once the window
			// already reaches the last page, and previous once the window starts at page 1, even
			// when the current page is at neither end.
			if(EndPosition==PageCount)
			{
				this._imgnext.Enabled=false;
			}

			if(StartPosition==1)
			{
				this._imgprevious.Enabled=false;
			}
		}
        
		#endregion 
        
		#region  接口在用户控件的方法
		/// <summary>
		/// LoadEventMethod and host code both call this to apply a page and a total. It sets
		/// CurrentPageIndex first, and PageRecordCount is then worked out against the freshly
		/// recomputed PageCount.
		/// </summary>
		public void ResetUI(int Newpageindex,int Recordcount)
		{
			//总记录数
			this.CurrentPageIndex=Newpageindex;
			this.RecordCount=Recordcount;	
			// The page count rounds up: 25 records at 10 per page give 2 + 1 = 3 pages.
			this.PageCount= Recordcount/this.PageSize + (Recordcount%PageSize > 0 ? 1 : 0 );
			// Only the last page gets the remainder: page 3 of 25 records shows 5. An exact
			// multiple such as 30 leaves a remainder of 0, which the next check turns into a full
			// page.
			this.PageRecordCount= Newpageindex == PageCount ? Recordcount % PageSize : PageSize ;
            
			//dealwith page label
			if(PageRecordCount==0)
			{
				PageRecordCount= PageSize;
			}

			// Returning to page 1 resets the window to 1..min(PageCount, DigitalBars) directly,
			// without going through UpdateDigitalBar.
			if(Newpageindex==1)
			{
				StartPosition=Newpageindex;
				EndPosition=PageCount > DigitalBars ? DigitalBars : PageCount;
				_txtPageIndex.Text="1";
			}
			//add :Newpageindex==1
			if(Newpageindex==1 && _childRow.Cells.Count>0)
			{
				// The relabel runs only once the navigation row has cells. Links 1..PageCount get
				// numbers and the first is highlighted; the rest are blanked with argument "1", as
				// in BuildDigitalBar.
				int _temp=1;
				for(int i=2;i<this.DigitalBars+2;i++)
				{
					System.Web.UI.WebControls.LinkButton _lk=_childRow.Cells[i].Controls[0] as System.Web.UI.WebControls.LinkButton;
					if(i==2)
					{
						_lk.ForeColor=SelectedIndexColor;
						_lk.Font.Bold=true;
					}
					else
					{
						_lk.ForeColor=System.Drawing.Color.Empty;
						_lk.Font.Bold=false;
					}

					if(_temp<=PageCount)
					{
						_lk.Text ="&nbsp;"+_temp.ToString()+"&nbsp;" ;
						_lk.CommandArgument=(_temp++).ToString();
						_lk.Width=Unit.Pixel(18); 
					}
					else
					{
						_lk.Text =string.Empty;
						_lk.CommandArgument="1";
						_lk.Width=Unit.Pixel(0); 
					}
				}
			}
            
			// This repeats the RecordCount setter's rule: the bar is shown only when there is at
			// least one record.
			this._mainTable.Visible= Recordcount > 0 ;
		}
     
		/// <summary>
		/// NewPageIndex is backed by a plain field rather than ViewState, so its value lasts only
		/// for the current request; LoadEventMethod sets it just before raising AjaxChangedPage.
		/// </summary>
		public int NewPageIndex
		{
			get
			{
				return _newpageindex;
			}
			set
			{
				_newpageindex=value;
			}
		}

		private int _newpageindex;
        
        #endregion 
        
		#region State

		///<summary>
		///Digital的起始位置
		///</summary>
		private int StartPosition
		{
			// StartPosition and EndPosition are kept in ViewState because, on the next postback,
			// the previous and next handlers and ResetLabelStatus work from the window that was
			// last shown.
			get
			{
				return (int)this.ViewState["_startposition"];
			}
            
			set
			{
				this.ViewState["_startposition"]=value;
			}
		}

		///<summary>
		///Digital的结束位置
		///</summary>
		private int EndPosition
		{
			get
			{
				return (int)this.ViewState["_endposition"];
			}
            
			set
			{
				this.ViewState["_endposition"]=value;
			}
		}


		///<summary>
		///Digital的中间位置
		///</summary>
		private int MidPosition
		{
			// The DigitalBars setter writes MidPosition, and the constructor seeds it to match the
			// default bar count.
			get
			{
				return (int)this.ViewState["_midposition"];
			}
            
			set
			{

				this.ViewState["_midposition"]=value;
			}
		}		 


		
		#endregion

	}
}
