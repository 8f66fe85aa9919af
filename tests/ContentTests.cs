/*
 * Drives the admin catalog trees and content pages over HTTP as a logged-in admin, then reads the
 * generated XML menus and the front pages to see the effect. Cat posts one tree action and returns
 * the refreshed tree, and Id scrapes a node's id from it; Save posts the add and edit form. Every
 * name comes from Name, so runs never collide. Tests clean up what they create by deleting it
 * again.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

// Step 5: catalog trees, content pages, the front content page.
public class ContentTests
{
    /// <summary>
    /// Prefix ASP.NET puts on the form field names of controls inside the master page's content
    /// placeholder.
    /// </summary>
    public const string P = "ctl00$ContentPlaceHolder1$";
    /// <summary>
    /// Only the six-byte GIF header, which is enough for an upload named *.gif.
    /// </summary>
    public static readonly byte[] Gif = System.Text.Encoding.ASCII.GetBytes("GIF89a");
    /// <summary>
    /// "t" plus ten hex digits of a new Guid, for example t3f9a0c12de.
    /// </summary>
    public static string Name() => "t" + Guid.NewGuid().ToString("N").Substring(0, 10);

    // Clicks node pId of the tree, then the button; returns the tree page.
    public static string Cat(Web w, string page, string button, string pId, string name)
    {
        // Fields for both adding and renaming are sent every time, so the same post works for
        // btnAdd, btnMod and btnDel.
        w.Submit(page, P + button, new Dictionary<string, string> {
            { "pId", pId }, { P + "txtAdd", name }, { P + "txtMod", name }, { P + "txtRemark", "r" }, { P + "txtRemarkMod", "r" } });
        return w.Get(page);
    }

    /// <summary>
    /// Reads the id from the node's clkDiv("name","id" call; gives an empty string when no node has
    /// that name.
    /// </summary>
    public static string Id(string tree, string name) => Regex.Match(tree, "clkDiv\\(\"" + name + "\",\"(\\d+)\"").Groups[1].Value;

    [Theory]
    [InlineData("/manage/pages/pageCatalog.aspx", "1")]
    [InlineData("/manage/news/newsCatalog.aspx", "2")]
    [InlineData("/manage/link/linkCatalog.aspx", "4")]
    [InlineData("/manage/video/VideoCategory.aspx", "28")]
    public void CatalogTreeAddsRenamesAndDeletesNodes(string page, string root)
    {
        var w = Web.Admin();
        string a = Name(), b = Name();
        string idA = Id(Cat(w, page, "btnAdd", root, a), a);
        // Child b must appear nested inside a's divCat block.
        Assert.Matches("id=\"divCat" + idA + "\"><div[^>]*clkDiv\\(\"" + b, Cat(w, page, "btnAdd", idA, b));
        string tree = Cat(w, page, "btnMod", idA, a + "x");
        Assert.Contains("clkDiv(\"" + a + "x\",\"" + idA + "\",\"r\")", tree);
        // Only the news catalog rewrites newsMenu.xml, so the renamed node is expected there for
        // root 2 alone.
        Assert.Equal(root == "2", w.Get("/xml/newsMenu.xml").Contains(a + "x"));
        // The child is removed first, and then its parent.
        Assert.DoesNotContain(b, Cat(w, page, "btnDel", Id(tree, b), ""));
        Assert.DoesNotContain(a, Cat(w, page, "btnDel", idA, ""));
    }

    /// <summary>
    /// Posts title, catalog, link and state radios, body, date and a GIF picture; isLink and state
    /// are sent as the strings the radio buttons post.
    /// </summary>
    static void Save(Web w, string path, string title, string pId, string isLink = "False", string state = "True") => w.Submit(path, P + "Button1", new Dictionary<string, string> {
        { P + "txtTitle", title }, { P + "ddlPid", pId }, { "rdoInput", isLink }, { "rdoState", state },
        { P + "content", "<b>" + title + "</b>" }, { P + "txtAddTime", "2024-01-02" } }, new Dictionary<string, byte[]> { { P + "File1|a.gif", Gif } });

    [Fact]
    public void ContentPagesAreAddedListedEditedAndDeleted()
    {
        var w = Web.Admin();
        string cat = Name(), t1 = Name(), t2 = Name();
        string pId = Id(Cat(w, "/manage/pages/pageCatalog.aspx", "btnAdd", "1", cat), cat);
        foreach (var t in new[] { t1, t2, "" })
        {
            // An empty title with catalog 0 must be refused, while both real titles are added.
            Save(w, "/manage/pageAdd.aspx", t, t == "" ? "0" : pId);   // "": no catalog chosen
            Assert.Contains(t == "" ? "alert('添加失败.')" : "alert('添加成功.')", w.Html);
        }
        string list = w.Get("/manage/pages/pageMng.aspx?pId=" + pId);
        // Each row lists the title and then its edit link, whose query string holds the id.
        string id1 = Regex.Match(list, t1 + "[^<]*<a href=\"pageMod.aspx\\?id=(\\d+)").Groups[1].Value;
        string id2 = Regex.Match(list, t2 + "[^<]*<a href=\"pageMod.aspx\\?id=(\\d+)").Groups[1].Value;
        // The uploaded picture is stored and shown under the pages_ name.
        Assert.Contains("/uploadfiles/images/pages_", w.Get("/manage/pages/pageMod.aspx?id=" + id1));
        Save(w, "/manage/pages/pageMod.aspx?id=" + id1, t1 + "x", pId);
        Assert.Contains("location.href='pageMng.aspx?pId=" + pId + "'", w.Html);
        // Posting the edit form with no id in the query string gives the parameter error.
        w.Submit("/manage/pages/pageMod.aspx", P + "Button1", new Dictionary<string, string>());
        Assert.Contains("alert('参数错误')", w.Html);
        Assert.Contains(t1 + "x", w.Get("/xml/pagesMenu.xml"));
        Assert.Contains("<h1>" + t1 + "x</h1>", w.Get("/cn/pages/pages.aspx?id=" + id1));
        Assert.Contains("<b>" + t1 + "x</b>", w.Html);
        Save(w, "/manage/pages/pageMod.aspx?id=" + id2, t2, pId, "True", "False");   // a stopped link: the form ticks both again
        // The second radio of each group stands for a link and for stopped, so both must come back
        // ticked.
        Assert.Contains("form1.rdoInput[1].checked=true;form1.rdoState[1].checked=true;", w.Get("/manage/pages/pageMod.aspx?id=" + id2));
        w.Get("/manage/pages/pageDel.aspx?id=" + id2);   // a plain GET (a link or image elsewhere) deletes nothing
        Assert.Contains(t2, w.Get("/manage/pages/pageMng.aspx?pId=" + pId));
        // The list's delete link posts the list's form to pageDel.
        Assert.Contains("alert('删除成功')", w.PostBack("/manage/pages/pageDel.aspx?id=" + id2, null, new Dictionary<string, string>()));
        Assert.DoesNotContain(t2, w.Get("/manage/pages/pageMng.aspx?pId=" + pId));
        Assert.Contains("没有找到该页面", w.Get("/cn/pages/pages.aspx?id=" + id2));
    }

    [Fact]
    public void CatalogNameWithQuotesAndMarkupStaysText()
    {
        string a = Name() + " \"O'Neil\" <i>";
        string tree = Cat(Web.Admin(), "/manage/pages/pageCatalog.aspx", "btnAdd", "1", a);
        // The menu beside the tree also lists catalogs, so only the tree's part of the page is
        // searched.
        tree = tree.Substring(tree.IndexOf("ContentPlaceHolder1_lft"));   // the tree, not the menu beside it
        Assert.DoesNotContain(a, tree);
        // The name must come back HTML-encoded, quotes and tag included, as plain text.
        Assert.Contains(System.Net.WebUtility.HtmlEncode(a) + "</div>", tree);
    }

    [Fact]
    public void DeletedContentPageLeavesAdXml()
    {
        var w = Web.Admin();
        string cat = Name(), t = Name();
        string pId = Id(Cat(w, "/manage/pages/pageCatalog.aspx", "btnAdd", "1", cat), cat);
        Save(w, "/manage/pageAdd.aspx", t, pId);
        // Saving a content page writes its title into AD.xml, and the delete must take it out
        // again.
        Assert.Contains(t, w.Get("/xml/AD.xml"));
        string id = Regex.Match(w.Get("/manage/pages/pageMng.aspx?pId=" + pId), t + "[^<]*<a href=\"pageMod.aspx\\?id=(\\d+)").Groups[1].Value;
        w.PostBack("/manage/pages/pageDel.aspx?id=" + id, null, new Dictionary<string, string>());
        Assert.DoesNotContain(t, w.Get("/xml/AD.xml"));
    }

    [Fact]
    public void FrontContentPageShowsPage7ByDefault()
    {
        // With no id, the front page falls back to the About Us page.
        Assert.Contains("<h1>关于我们</h1>", new Web().Get("/cn/pages/pages.aspx"));
    }
}
