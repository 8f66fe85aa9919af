/*
 * Tests the news admin, comment moderation and the front news pages over HTTP, reusing helpers
 * imported from ContentTests. Setup builds a two-level catalog holding one flagged and one plain
 * item. It returns values in a fixed order that the tests index into: s[0] and s[1] are catalogs a
 * and b, s[2] and s[3] are titles t1 and t2, and s[4] and s[5] are their ids. Save fills the same
 * form for adding and editing, so every edit resends all fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;
using static ContentTests;

// Step 6: news admin, news comment moderation, news on the front site.
public class NewsTests
{
    const string Add = "/manage/news/newsAdd.aspx", Mng = "/manage/news/newsMng.aspx?pId=", Cmt = "/manage/news/newsComment.aspx";

    /// <summary>
    /// With flags false, chkRecommend and chkIndex are left out, so an edit clears them. chkOpen is
    /// always ticked.
    /// </summary>
    static void Save(Web w, string path, string title, string pId, bool flags)
    {
        var f = new Dictionary<string, string> { { P + "txtTitle", title }, { P + "ddlPid", pId }, { "rdoInput", "False" }, { P + "chkOpen", "on" },
            { P + "content", "<b>" + title + "</b>" }, { P + "txtAuthor", "作者甲" }, { P + "txtAddTime", "2024-01-02" } };
        if (flags) { f[P + "chkRecommend"] = "on"; f[P + "chkIndex"] = "on"; }
        w.Submit(path, P + "Button1", f, new Dictionary<string, byte[]> { { P + "File1|a.gif", Gif } });
    }

    /// <summary>
    /// Returns the id of the first edit link followed by the title, or "" when there is none.
    /// </summary>
    static string NewsId(string list, string title) => Regex.Match(list, "newsMod.aspx\\?id=(\\d+)\">" + title).Groups[1].Value;

    // Catalog a under the news root, b under a, news t1 (recommended, home page) in a and t2 in b.
    static string[] Setup(Web w)
    {
        string a = Name(), b = Name(), t1 = Name(), t2 = Name();
        // Catalog a goes under pId "2", and b under a.
        string idA = Id(Cat(w, "/manage/news/newsCatalog.aspx", "btnAdd", "2", a), a);
        string idB = Id(Cat(w, "/manage/news/newsCatalog.aspx", "btnAdd", idA, b), b);
        Save(w, Add, t1, idA, true);
        Assert.Contains("alert('添加成功')", w.Html);
        Save(w, Add, t2, idB, false);
        string list = w.Get(Mng + idA);
        // Both ids are read from catalog a's list, which therefore must also show the news of its
        // child catalog b.
        return new[] { idA, idB, t1, t2, NewsId(list, t1), NewsId(list, t2) };
    }

    [Fact]
    public void NewsAreAddedFilteredFlaggedEditedAndDeleted()
    {
        var w = Web.Admin();
        var s = Setup(w);
        string idA = s[0], idB = s[1], t1 = s[2], t2 = s[3], id1 = s[4], id2 = s[5];
        // t1 was saved with both flags, so it appears in both XML files.
        Assert.Contains(t1, w.Get("/xml/newsRecommend.xml"));
        Assert.Contains(t1, w.Get("/xml/newsIndex.xml"));
        // Posting ddlMid = idB narrows the list to b's news, t2 only.
        w.Submit(Mng + idA, null, new Dictionary<string, string> { { P + "ddlMid", idB } });
        Assert.Contains(t2, w.Html);
        Assert.DoesNotContain(t1, w.Html);
        // Each button is applied to both news ids in turn.
        foreach (var btn in new[] { "btnRmdOpen", "btnIndexStop", "btnStateStop" })
        {
            w.Submit(Mng + idA, P + btn, new Dictionary<string, string> { { "chkOne", id1 + "," + id2 } });
            Assert.Contains("alert('操作成功')", w.Html);
        }
        // After the state stop, neither feed shows these items, even though t2 was just
        // recommended.
        Assert.DoesNotContain(t2, w.Get("/xml/newsRecommend.xml"));
        Assert.DoesNotContain(t1, w.Get("/xml/newsIndex.xml"));
        // The columns read state, recommend, home. t2 is stopped, recommended and not on home,
        // which gives 否 是 否.
        Assert.Matches(t2 + "</a>\\s*否 是 否", w.Get(Mng + idA));
        Assert.Contains("/uploadfiles/images/news_", w.Get("/manage/news/newsMod.aspx?id=" + id1));
        Save(w, "/manage/news/newsMod.aspx?id=" + id1, t1 + "x", idA, false);
        Assert.Contains("alert('修改成功')", w.Html);
        // The edit with flags false and chkOpen ticked gives state yes, recommend no, home no.
        Assert.Matches(t1 + "x</a>\\s*是 否 否", w.Get(Mng + idA));
        // mod.aspx without an id and with no fields is refused.
        w.Submit("/manage/news/newsMod.aspx", P + "Button1", new Dictionary<string, string>());
        Assert.Contains("alert('参数错误')", w.Html);
        w.Submit(Mng + idA, P + "btnDel", new Dictionary<string, string> { { "chkOne", id2 } });
        Assert.Contains("alert('删除成功')", w.Html);
        Assert.DoesNotContain(t2, w.Get(Mng + idA));
    }

    [Fact]
    public void ListButtonsWithNothingTickedReportAnError()
    {
        var w = Web.Admin();
        // With nothing ticked, delete and the other actions answer with different failure alerts.
        Assert.Contains("alert('删除失败')", w.Submit(Mng + "0", P + "btnDel", new Dictionary<string, string>()));
        Assert.Contains("alert('操作失败')", w.Submit(Mng + "0", P + "btnRmdOpen", new Dictionary<string, string>()));
    }

    [Fact]
    public void NewsCommentsAreListedApprovedAndDeleted()
    {
        string c1 = Name(), c2 = Name();
        foreach (var c in new[] { c1, c2 })
            SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
                "insert into web_commentNews (content, userName, objId, ip, star) values (@c, 'u', 1, '127.0.0.1', '5')", new SqlParameter("@c", c));
        var w = Web.Admin();
        // Each comment id is the value of the checkbox that precedes the comment's text.
        string id1 = Regex.Match(w.Get(Cmt), "value='(\\d+)' />\\s*" + c1).Groups[1].Value, id2 = Regex.Match(w.Html, "value='(\\d+)' />\\s*" + c2).Groups[1].Value;
        w.Submit(Cmt, P + "btnStateOpen", new Dictionary<string, string> { { "chkOne", id1 + "," + id2 } });
        Assert.Contains("alert('审核状态已修改')", w.Html);
        // An approved row shows its objId 1 as a link, then the approved status, and
        // commentNews.xml records state True.
        Assert.Matches(c1 + "[^<]*<a[^>]*>1</a>[^<]*已审核", w.Get(Cmt));
        Assert.Matches("<content>" + c1 + "</content>(?s:.)*?<state>True</state>", w.Get("/xml/commentNews.xml"));
        w.Submit(Cmt, P + "btnDel", new Dictionary<string, string> { { "chkOne", id1 } });
        Assert.Contains("alert('删除成功')", w.Html);
        Assert.DoesNotContain(c1, w.Get(Cmt));
        Assert.Contains(c2, w.Html);
    }

    [Fact]
    public void LongCheckedListReachesEveryNews()
    {
        var w = Web.Admin();
        string cat = Name(), t = Name();
        string pId = Id(Cat(w, "/manage/news/newsCatalog.aspx", "btnAdd", "2", cat), cat);
        for (int i = 0; i < 100; i++) Save(w, Add, t, pId, false);   // their ids joined by commas run past 255 characters
        var ids = new List<string>();
        // Ids come back ordered by id, so ids[99] is the last one in the joined list, beyond the
        // 255-character mark. Its state shows whether the whole list was applied.
        foreach (DataRow r in SqlServerTask.SqlHelper.ExecuteDataSet(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
            "select id from web_news where pId = @p order by id", "n", new SqlParameter("@p", pId)).Tables[0].Rows) ids.Add(r[0].ToString());
        w.Submit(Mng + pId, P + "btnStateStop", new Dictionary<string, string> { { "chkOne", string.Join(",", ids) } });
        Assert.False(new Bll.news().getContent(long.Parse(ids[99])).state);
        w.Submit(Mng + pId, P + "btnDel", new Dictionary<string, string> { { "chkOne", string.Join(",", ids) } });
        // After the delete, getContent finds no row and returns null.
        Assert.Null(new Bll.news().getContent(long.Parse(ids[99])));
    }

    [Fact]
    public void FrontNewsListsCatalogAndShowsOneItem()
    {
        var s = Setup(Web.Admin());
        var w = new Web();
        Assert.Contains(s[3], w.Get("/cn/news/news.aspx?bigId=" + s[0]));
        Assert.Contains(s[2], w.Html);
        string mid = w.Get("/cn/news/news.aspx?bigId=" + s[0] + "&midId=" + s[1]);
        // Before the first <h3>, the midId page lists only b's news, so t1 must not appear there.
        Assert.DoesNotContain(s[2], mid.Substring(0, mid.IndexOf("<h3>")));
        // The catalog menu and the recommended news (t1) beside the list.
        Assert.Contains("<a href=\"news.aspx?bigId=" + s[0] + "&amp;midId=" + s[1] + "\">", mid);
        Assert.Matches("</h3>(?s:.)*<a href=\"news.aspx\\?id=" + s[4] + "\">" + s[2] + "</a>", mid);
        Assert.Contains("<h1>" + s[2] + "</h1>", w.Get("/cn/news/news.aspx?id=" + s[4]));
        Assert.Contains("<b>" + s[2] + "</b>", w.Html);
        Assert.Contains("作者甲", w.Html);
        // This client's second visit raises the count to 2, one count per request.
        Assert.Contains("浏览次数: 2", w.Get("/cn/news/news.aspx?id=" + s[4]));
        // An id with no row shows the no-news text.
        Assert.Contains("没有新闻", w.Get("/cn/news/news.aspx?id=999999999"));
    }

    [Fact]
    public void HomePageShowsAdBlockAdLinkAndHomeNews()
    {
        var w = Web.Admin();
        var s = Setup(w);
        string tag = Name();
        w.Submit("/manage/ADAdd.aspx", P + "Button1", new Dictionary<string, string> { { P + "content", "<b>" + tag + "</b>" } });
        // A catalog 15 link reaches the home page, although the front link list shows only catalog
        // 14.
        w.Submit("/manage/link/add.aspx", P + "Button1", LinkTests.Form("15", "txt", tag + "c"));
        string home = new Web().Get("/en/index/index.aspx");
        Assert.Contains("<div><b>" + tag + "</b></div>", home);
        Assert.Contains(">" + tag + "c</a>", home);
        Assert.Contains("<a href=\"/cn/news/news.aspx?id=" + s[4] + "\">" + s[2] + "</a>", home);
    }
}
