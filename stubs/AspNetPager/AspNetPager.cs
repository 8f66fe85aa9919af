// Stand-in for the third-party Wuqi.Webdiyer.AspNetPager control (not served by NuGet here).
// Only the members this project uses: numbered page links that post back and raise PageChanged.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    /// <summary>
    /// Every page number is written as its own link here, with no first, previous or next buttons;
    /// the real AspNetPager also renders those and caps the numbered buttons at NumericButtonCount.
    /// </summary>
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageCount
        {
            get { return PageSize > 0 ? Math.Max(1, (RecordCount + PageSize - 1) / PageSize) : 1; }
        }

        public string CustomInfoHTML
        {
            get { return (string)ViewState["CustomInfoHTML"] ?? ""; }
            set { ViewState["CustomInfoHTML"] = value; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int page;
            if (!int.TryParse(eventArgument, out page)) return;
            CurrentPageIndex = Math.Max(1, Math.Min(page, PageCount));
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(CustomInfoHTML);
            for (int i = 1; i <= PageCount; i++)
            {
                writer.Write(" ");
                if (i == CurrentPageIndex)
                {
                    writer.Write("<span>" + i + "</span>");
                    continue;
                }
                string href = Page == null ? "#" : Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString());
                writer.Write("<a href=\"" + href + "\">" + i + "</a>");
            }
        }
    }
}
