using System;

namespace System.Web.UI.WebControlsEx
{
	/// <summary>
	/// Raised when a pager moves to another page: the handler loads page newPageIndex of pageSize
	/// records and reports the total record count through recordCount.
	/// </summary>
	public delegate void ChangedPageHandler(object sender, int newPageIndex, int pageSize, out int recordCount);

	/// <summary>
	/// What the pager controls (PageControlDigital2, PageControlNvg, PageControlPic) have in common.
	/// </summary>
	public interface IPageControl
	{
		event ChangedPageHandler ChangedPage;
		event EventHandler AjaxChangedPage;
		int RecordCount { get; set; }
		int PageRecordCount { get; set; }
		int CurrentPageIndex { get; set; }
		int PageCount { get; set; }
		int PageSize { get; set; }
		void ResetUI(int Newpageindex, int Recordcount);
	}
}
