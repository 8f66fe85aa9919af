using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Front feedback page and its form, admin list (state, delete) and reply, over HTTP; most messages are added through Bll.
public class FeedbackTests
{
    const string List = "/manage/feedback/list.aspx", Front = "/cn/feedback/feedback.aspx", P = "ctl00$ContentPlaceHolder1$";
    readonly Web w = Web.Admin();

    static (string t, int id)[] Add(int n)
    {
        string t = "fb" + Guid.NewGuid().ToString("N").Substring(0, 8) + "_";
        return Enumerable.Range(0, n).Select(i => (t + i, new Bll.feedback().add(new Model.feedback { title = t + i, content = "c", userName = "u" }))).ToArray();
    }

    string Chk(string button, (string t, int id)[] items) =>
        w.Submit(List, button, new Dictionary<string, string> { { "chkOne", string.Join(",", items.Select(i => i.id)) } });

    [Fact]
    public void VisitorsMessageShowsOncePublished()
    {
        string t = "fb" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Assert.Contains("alert('留言提交成功')", new Web().Submit(Front, null, new Dictionary<string, string> { { "title", t }, { "userName", "u" }, { "content", "c" } }));
        var item = new[] { (t, int.Parse(Regex.Match(w.Get(List), "fdID=(\\d+)'>" + t).Groups[1].Value)) };
        Assert.DoesNotContain(t, w.Get(Front));
        Chk(P + "btnStateOpen", item);
        Assert.Contains(t, w.Get(Front));
        Chk(P + "btnDel", item);
    }

    [Fact]
    public void FrontShowsPublishedMessagesNewestFirstTenAPage()
    {
        var items = Add(11);
        Assert.DoesNotContain(items[10].t, w.Get(Front));
        Chk(P + "btnStateOpen", items);
        w.Get(Front);
        Assert.Contains(items[10].t, w.Html);
        Assert.DoesNotContain(items[0].t, w.Html);
        Assert.Contains(items[0].t, w.Get(Front + "?page=2"));
        Chk(P + "btnDel", items);
    }

    [Fact]
    public void ListHidesAndDeletesCheckedMessages()
    {
        var items = Add(2);
        Assert.Contains("alert('操作成功')", Chk(P + "btnStateOpen", items));
        Chk(P + "btnStateStop", items);
        Assert.DoesNotContain(items[1].t, w.Get(Front));
        Assert.Contains(items[1].t, w.Get(List));
        Assert.Contains("alert('删除成功')", Chk(P + "btnDel", items));
        Assert.DoesNotContain(items[0].t, w.Get(List));
    }

    [Theory]
    [InlineData("谢谢留言", true)]
    [InlineData("", false)]
    public void ReplyIsSavedAndShownOnlyWhenNotEmpty(string reply, bool shown)
    {
        var item = Add(1)[0];
        w.Submit("/manage/feedback/feedbackReply.aspx?fdID=" + item.id, P + "buSave",
            new Dictionary<string, string> { { P + "txbReply", reply }, { P + "RadioButtonList1", "1" } });
        Assert.Contains("location.href='list.aspx'", w.Html);
        string html = w.Get(Front), dl = html.Substring(html.IndexOf(item.t));
        Assert.Equal(shown, dl.Substring(0, dl.IndexOf("</dl>")).Contains("回复: " + reply));
        new Bll.feedback().DeleteMulti(item.id.ToString());
    }
}
