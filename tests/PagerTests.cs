/*
 * Exercises the pager controls directly, without a web server. ResetUI takes the current page and
 * the record count and sets up the bar. A click is simulated by finding a page link or the go
 * button in the control tree and raising its postback event. The ChangedPage handler returns the
 * new record count through its out parameter, and the pager recounts its pages from it. Find and
 * Link walk the control tree depth first.
 */
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControlsEx;
using Xunit;

public class PagerTests
{
    [Fact]
    public void ResetUICountsPagesAndLastPageRecords()
    {
        var p = new PageControlDigital2();
        // With 25 records the counts imply ten per page: three pages, with page 3 holding the last
        // 5.
        p.ResetUI(3, 25);
        Assert.Equal(3, p.PageCount);
        Assert.Equal(5, p.PageRecordCount);
        // 30 records fill the last page with 10.
        p.ResetUI(3, 30);
        Assert.Equal(10, p.PageRecordCount);
    }

    [Fact]
    public void PageLinkRaisesChangedPageAndTakesHandlersCount()
    {
        var p = new PageControlDigital2();
        new Control().Controls.Add(p);
        int asked = 0;
        // The handler reports 42 records, so after the click there are 5 pages and page 3 is full
        // with 10.
        p.ChangedPage += (object s, int page, int size, out int count) => { asked = page; count = 42; };
        p.ResetUI(1, 25);
        ((IPostBackEventHandler)Link(p, "3")).RaisePostBackEvent("");
        Assert.Equal(3, asked);
        Assert.Equal(3, p.CurrentPageIndex);
        Assert.Equal(5, p.PageCount);
        Assert.Equal(10, p.PageRecordCount);
    }

    [Fact]
    public void PageChangeLeavesNoLinkTransparent()
    {
        var p = new PageControlDigital2();
        new Control().Controls.Add(p);
        p.ChangedPage += (object s, int page, int size, out int count) => { count = 25; };
        p.ResetUI(1, 25);
        ((IPostBackEventHandler)Link(p, "2")).RaisePostBackEvent("");
        foreach (var page in new[] { "1", "2", "3" })
            Assert.NotEqual(System.Drawing.Color.Transparent, ((LinkButton)Link(p, page)).ForeColor);
    }

    [Fact]
    public void NvgAndPicShowBarResetBeforeBuildAndKeepTypedPageInRange()
    {
        // Both control types go through the same checks by way of IPageControl.
        foreach (var p in new Control[] { new PageControlNvg(), new PageControlPic() })
        {
            var pc = (IPageControl)p;
            // ResetUI is called before the control has a parent, and the bar must still be
            // visible.
            pc.ResetUI(1, 25);
            Assert.True(p.Controls[0].Visible);
            new Control().Controls.Add(p);
            int asked = -1;
            pc.ChangedPage += (object s, int page, int size, out int count) => { asked = page; count = 25; };
            // With 25 records there are 3 pages: a typed 9 is held to 3, and 0 and -2 are held to
            // 1.
            foreach (var (typed, page) in new[] { ("9", 3), ("0", 1), ("-2", 1), ("2", 2) })
            {
                Find<TextBox>(p).Text = typed;
                ((IPostBackEventHandler)Find<Button>(p)).RaisePostBackEvent("");
                Assert.Equal(page, asked);
                Assert.Equal(page, pc.CurrentPageIndex);
            }
        }
    }

    /// <summary>
    /// Returns c itself when it is a T; otherwise returns the first match found depth first among
    /// its children, or null.
    /// </summary>
    static T Find<T>(Control c) where T : Control => c as T
        ?? c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);

    /// <summary>
    /// Finds the LinkButton whose CommandArgument is the page number, searching depth first;
    /// returns null when there is none.
    /// </summary>
    static Control Link(Control c, string page) => c is LinkButton l && l.CommandArgument == page ? c
        : c.Controls.Cast<Control>().Select(x => Link(x, page)).FirstOrDefault(x => x != null);
}
