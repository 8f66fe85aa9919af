/*
 * Exercises the link admin pages, the home AD block, the front link list and the link-exchange
 * pages over HTTP. Every name carries the per-instance tag, so tests sharing one database can find
 * their own rows and assert that they have gone. Form builds the post fields for both add.aspx and
 * mod.aspx. Id scrapes a link's id back from a catalog's mng.aspx list, because adding a link
 * returns no id. Chk posts batch actions on ticked ids through catalog 14's list page.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// Links and ads (manage/link), the home AD block (manage/ADAdd), the front links page and the link-exchange pages (stubs/LinkExchange).
public class LinkTests
{
    const string P = "ctl00$ContentPlaceHolder1$", Mng = "/manage/link/mng.aspx?pId=";
    readonly Web w = Web.Admin();
    /// <summary>
    /// The tag is the first 8 hex characters of a new Guid.
    /// </summary>
    readonly string tag = "lk" + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// rdoInput "txt" or "pic" selects a text or picture link. Width 88 reappears on the front page
    /// as width="88".
    /// </summary>
    internal static Dictionary<string, string> Form(string pId, string type, string name) => new Dictionary<string, string> {
        { P + "ddlPid", pId }, { "rdoInput", type }, { P + "txtText", name }, { P + "txtLink", "http://" + name + ".example/" },
        { P + "txtWidth", "88" }, { P + "txtHeight", "31" }, { P + "txtRemark", name }, { P + "txtSort", "999999" } };

    /// <summary>
    /// The upload is a few bytes that begin with the GIF header. The page saves it as a
    /// linkPic_*.gif file, which the list and the front page then show.
    /// </summary>
    string Add(string pId, string type, string name) => w.Submit("/manage/link/add.aspx", P + "Button1", Form(pId, type, name),
        new Dictionary<string, byte[]> { { P + "File1|a.gif", Encoding.ASCII.GetBytes("GIF89a") } });

    /// <summary>
    /// The lazy [^$]*? spans from the name to the first mod.aspx?id= after it, so the name must
    /// appear before its own edit link. The match yields "" when the name is not on that catalog's
    /// list.
    /// </summary>
    string Id(string pId, string name) => Regex.Match(w.Get(Mng + pId), name + "[^$]*?mod\\.aspx\\?id=(\\d+)").Groups[1].Value;

    /// <summary>
    /// Ids are joined with commas into one chkOne value. The post always goes to catalog 14's list
    /// page, even when the ids belong to catalog 15.
    /// </summary>
    string Chk(string button, params string[] ids) =>
        w.Submit(Mng + "14", P + button, new Dictionary<string, string> { { "chkOne", string.Join(",", ids) } });

    [Fact]
    public void LinksAreAddedEditedStoppedAndDeleted()
    {
        Assert.Contains("alert('添加成功')", Add("14", "txt", tag + "a"));
        Add("14", "pic", tag + "b");
        string a = Id("14", tag + "a"), b = Id("14", tag + "b");
        // w.Html still holds the list page fetched by Id, where a picture link shows its image
        // before its URL.
        Assert.Matches("<img src='/uploadfiles/images/linkPic_\\w+\\.gif' height='60'/>\\s*http://" + tag + "b", w.Html);
        // The edit moves link a into catalog 15 and renames it; the redirect goes to catalog 15's
        // list.
        w.Submit("/manage/link/mod.aspx?id=" + a, P + "Button1", Form("15", "txt", tag + "c"));
        Assert.Contains("alert('修改成功');location.href='mng.aspx?pId=15'", w.Html);
        Assert.Contains(">" + tag + "c<", w.Get("/xml/IndexADLink.xml"));
        // Once both links are stopped, nothing carrying the tag stays in IndexADLink.xml.
        Assert.Contains("alert('状态修改成功')", Chk("btnStateStop", a, b));
        Assert.DoesNotContain(tag, w.Get("/xml/IndexADLink.xml"));
        Assert.Contains("alert('删除成功')", Chk("btnDel", a, b));
        // The list for pId 0 is used to confirm that no tagged link remains after the delete.
        Assert.DoesNotContain(tag, w.Get(Mng + "0"));
    }

    [Theory]
    [InlineData("/manage/link/add.aspx", "alert('添加失败')")]   // no catalog chosen
    [InlineData("/manage/link/mod.aspx", "alert('参数错误')")]   // no id
    public void LinkMistakesAreRefused(string page, string alert)
    {
        Assert.Contains(alert, w.Submit(page, P + "Button1", Form("0", "txt", tag)));
    }

    [Fact]
    public void FrontPageShowsShownLinksOfCatalog14Only()
    {
        Add("14", "txt", tag + "a");
        Add("14", "pic", tag + "b");
        Add("15", "txt", tag + "c");
        // A fresh, anonymous Web client reads the front page, which shows catalog 14 links only.
        string html = new Web().Get("/cn/link/linkList.aspx");
        Assert.Contains(">" + tag + "a</a>", html);
        Assert.Matches("<a href=\"http://" + tag + "b.example/\" target=\"_blank\"><img src=\"/uploadfiles/images/linkPic_\\w+\\.gif\" width=\"88\"", html);
        Assert.DoesNotContain(tag + "c", html);
        // The cleanup includes link c from catalog 15 and still posts through catalog 14's list.
        Chk("btnDel", Id("14", tag + "a"), Id("14", tag + "b"), Id("15", tag + "c"));
    }

    [Theory]
    [InlineData("广告一", "广告一")]
    [InlineData("广告二\r\n第二行", "广告二&lt;br/&gt;&amp;nbsp;")]
    public void HomeAdBlockIsSaved(string text, string inXml)
    {
        w.Submit("/manage/ADAdd.aspx", P + "Button1", new Dictionary<string, string> { { P + "content", text + tag } });
        Assert.Contains("alert('更新成功.')", w.Html);
        Assert.Contains(tag, w.Get("/manage/ADAdd.aspx"));
        Assert.Contains(inXml, w.Get("/xml/AD.xml"));
    }

    [Theory]
    [InlineData("/pages/link.aspx", "category.php?fromsite=demosite&column=2&href=aspx")]
    [InlineData("/pages/resource.aspx?cat_id=1&page=2", "links.php?fromsite=demosite&href=aspx&cat_id=1&page=2")]
    public void LinkExchangePagesShowWhatTheServiceReturns(string page, string service)
    {
        string served = new HttpClient().GetStringAsync("http://127.0.0.1:8091/" + service).Result;
        Assert.Contains(served, new Web().Get(page));
    }
}
