/*
 * Covers visitor messages from the front form to the admin list over HTTP, and the SqlHelper paths
 * the feedback readers use. Add creates messages through Bll with a shared random prefix, and Chk
 * ticks them in the admin list and clicks one of its buttons. A message shows on the front page
 * only once it has been published. Tests delete every message they create.
 */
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
        // Each title is the prefix plus its index, paired with the id that add returns.
        return Enumerable.Range(0, n).Select(i => (t + i, new Bll.feedback().add(new Model.feedback { title = t + i, content = "c", userName = "u" }))).ToArray();
    }

    /// <summary>
    /// Ids go comma-joined in the chkOne field, as ticking several checkboxes would send them.
    /// </summary>
    string Chk(string button, (string t, int id)[] items) =>
        w.Submit(List, button, new Dictionary<string, string> { { "chkOne", string.Join(",", items.Select(i => i.id)) } });

    [Fact]
    public void VisitorsMessageShowsOncePublished()
    {
        string t = "fb" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Assert.Contains("alert('留言提交成功')", new Web().Submit(Front, null, new Dictionary<string, string> { { "title", t }, { "userName", "u" }, { "content", "c" } }));
        // The admin list links each title through fdID, which gives the new message's id.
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
        // Messages are hidden until they are published.
        Assert.DoesNotContain(items[10].t, w.Get(Front));
        Chk(P + "btnStateOpen", items);
        w.Get(Front);
        Assert.Contains(items[10].t, w.Html);
        // Newest first, ten a page: the newest of eleven is on page 1 and the oldest on page 2.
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
        // A stopped message leaves the front page but stays in the admin list.
        Assert.DoesNotContain(items[1].t, w.Get(Front));
        Assert.Contains(items[1].t, w.Get(List));
        Assert.Contains("alert('删除成功')", Chk(P + "btnDel", items));
        Assert.DoesNotContain(items[0].t, w.Get(List));
    }

    [Fact]
    public void MissingMessageGivesNull() => Assert.Null(new Bll.feedback().getContent(0));

    [Fact]
    public void LongCheckedListReachesEveryMessage()
    {
        // One hundred ids joined by commas come to a few hundred characters.
        var items = Add(100);   // the ids joined by commas run well past 255 characters
        Assert.Contains("alert('操作成功')", Chk(P + "btnStateOpen", items));
        Assert.True(new Bll.feedback().getContent(items[99].id).state);
        Assert.Contains("alert('删除成功')", Chk(P + "btnDel", items));
        Assert.Null(new Bll.feedback().getContent(items[99].id));
    }

    // SqlHelper, which feedback's readers go through: a pool of two runs dry at the third call if each keeps its connection.
    const string Pool2 = ";Max Pool Size=2;Connect Timeout=3";

    [Fact]
    public void ScalarGivesItsConnectionBack()
    {
        string cs = SqlServerTask.SqlHelper.ConnectionString;
        SqlServerTask.SqlHelper.ConnectionString = cs + Pool2;
        // Five calls through a pool of two pass only if each call returns its connection.
        try { for (int i = 0; i < 5; i++) Assert.Equal("1", SqlServerTask.SqlHelper.ExecuteScalar("select 1").ToString()); }
        finally { SqlServerTask.SqlHelper.ConnectionString = cs; }
    }

    [Fact]
    public void XmlReaderGivesItsConnectionBack()
    {
        // The reader is closed each time, and that must return its connection to the pool.
        for (int i = 0; i < 5; i++) SqlServerTask.SqlHelper.ExXmlReader(SqlServerTask.SqlHelper.ConnectionString + Pool2,
            System.Data.CommandType.StoredProcedure, "spFeedbackXmlList", new System.Data.SqlClient.SqlParameter("@pId", 0)).Close();
    }

    [Fact]
    public void XmlReaderErrorIsThrown() => Assert.ThrowsAny<Exception>(() =>
        SqlServerTask.SqlHelper.ExXmlReader(SqlServerTask.SqlHelper.ConnectionString, System.Data.CommandType.StoredProcedure, "spNoSuchXml"));

    [Fact]
    public void ButtonsWithNothingTickedReportAnError()
    {
        // With nothing ticked, chkOne is absent and both buttons must report failure.
        Assert.Contains("alert('删除失败')", w.Submit(List, P + "btnDel", new Dictionary<string, string>()));
        Assert.Contains("alert('操作失败')", w.Submit(List, P + "btnStateOpen", new Dictionary<string, string>()));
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
        // dl runs from the message title to the end of its own entry, so another message's reply
        // is not counted.
        string html = w.Get(Front), dl = html.Substring(html.IndexOf(item.t));
        Assert.Equal(shown, dl.Substring(0, dl.IndexOf("</dl>")).Contains("回复: " + reply));
        new Bll.feedback().DeleteMulti(item.id.ToString());
    }
}
