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
        p.ResetUI(3, 25);
        Assert.Equal(3, p.PageCount);
        Assert.Equal(5, p.PageRecordCount);
        p.ResetUI(3, 30);
        Assert.Equal(10, p.PageRecordCount);
    }

    [Fact]
    public void PageLinkRaisesChangedPageAndTakesHandlersCount()
    {
        var p = new PageControlDigital2();
        new Control().Controls.Add(p);
        int asked = 0;
        p.ChangedPage += (object s, int page, int size, out int count) => { asked = page; count = 42; };
        p.ResetUI(1, 25);
        ((IPostBackEventHandler)Link(p, "3")).RaisePostBackEvent("");
        Assert.Equal(3, asked);
        Assert.Equal(3, p.CurrentPageIndex);
        Assert.Equal(5, p.PageCount);
        Assert.Equal(10, p.PageRecordCount);
    }

    static Control Link(Control c, string page) => c is LinkButton l && l.CommandArgument == page ? c
        : c.Controls.Cast<Control>().Select(x => Link(x, page)).FirstOrDefault(x => x != null);
}
