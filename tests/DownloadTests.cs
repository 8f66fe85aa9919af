/*
 * Exercises the admin download section over HTTP with one admin session per test, and reads or
 * cleans up rows through Bll. F turns key and value pairs into form fields. Grid raises a GridView
 * command through __EVENTTARGET and __EVENTARGUMENT, and Click follows a LinkButton found by its
 * text in the last response, so Click depends on the page fetched just before it. Every name
 * starts with the per-test n prefix, so lookups by name find only this test's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Admin downloads over HTTP: two-level categories, add, list (paging, delete), edit, view.
public class DownloadTests
{
    const string Cls = "/manage/Download/DownloadClass.aspx", List = "/manage/Download/DownloadList.aspx", P = "ctl00$ContentPlaceHolder1$";
    readonly Web w = Web.Admin();
    readonly string n = "dl" + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>
    /// Pairs alternate keys and values; an odd last key is dropped.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv) =>
        Enumerable.Range(0, kv.Length / 2).ToDictionary(i => kv[2 * i], i => kv[2 * i + 1]);

    /// <summary>
    /// GetBig(null, 0) lists big categories and GetBig(null, id) the small ones under id; [0]
    /// throws when no row has that name.
    /// </summary>
    static int ClassId(string name, int parent) =>
        (int)Bll.DownLoadClass.GetBig(null, parent).Select("aclsname='" + name + "'")[0]["id"];

    static DataRow Download(string name)
    {
        int count;
        // Looks through the first 1000 downloads only and gives null when the name is absent.
        return Bll.Download.Datalist(1, 1000, out count).Select("aDownName='" + name + "'").FirstOrDefault();
    }

    // A big category, or a small one under parent.
    string AddClass(string name, int parent = 0)
    {
        // types 1 adds a big category and 2 a small one, which also needs the parent chosen in
        // drop_big.
        var f = F("types", parent == 0 ? "1" : "2", P + "txt_clsname", name);
        if (parent != 0) f[P + "drop_big"] = parent.ToString();
        return w.Submit(Cls, P + "Typeadd", f);
    }

    /// <summary>
    /// The argument uses the GridView form command$rowIndex, as in "Edit$1" or "Delete$0".
    /// </summary>
    string Grid(string path, string grid, string arg, params string[] kv) =>
        w.PostBack(path, null, F(new[] { "__EVENTTARGET", P + grid, "__EVENTARGUMENT", arg }.Concat(kv).ToArray()));

    // Follows a link (a LinkButton) by its text.
    string Click(string path, string text, params string[] kv) =>
        w.PostBack(path, null, F(new[] { "__EVENTTARGET", Regex.Match(w.Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\"[^>]*>" + text + "<").Groups[1].Value }.Concat(kv).ToArray()));

    [Fact]
    public void CategoriesAreAddedEditedAndDeletedOnTwoLevels()
    {
        Assert.Contains("分类添加成功", AddClass(n + "a"));
        AddClass(n + "b");
        int a = ClassId(n + "a", 0), b = ClassId(n + "b", 0);
        // A duplicate big name is refused, and so is an empty small name.
        Assert.Contains("分类名称为空或已存在", AddClass(n + "a"));
        Assert.Contains("分类名称为空或已存在", AddClass("", b));
        // After a small category is added, the page lists its parent's small categories.
        Assert.Contains(n + "b</td>", AddClass(n + "s", b));
        int s = ClassId(n + "s", b);
        // Under the older big a: the page shows a's small categories, with a still chosen.
        string added = AddClass(n + "u", a);
        Assert.Contains(n + "u</td>", added);
        Assert.Contains("selected=\"selected\" value=\"" + a + "\"", added);
        Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = ClassId(n + "u", a) });

        // Rename big a (the second row, newest first), then move small s under it.
        w.Get(Cls);
        // Rows are newest first: b is row 0 and a is row 1.
        Grid(Cls, "Grid_Big", "Edit$1");
        // The edit textbox name carries the row's generated prefix, so it is read from the page.
        Click(Cls, "更新", Regex.Match(w.Html, "name=\"([^\"]+txt_bigname)\"").Groups[1].Value, n + "c");
        Assert.Equal(a, ClassId(n + "c", 0));
        // Clicking big b lists its small categories, so row 0 of Grid_Small is s.
        Click(Cls, n + "b");
        Grid(Cls, "Grid_Small", "Edit$0");
        var edit = Regex.Match(w.Html, "name=\"([^\"]+Grid_Small[^\"]+)txt_clsname\"").Groups[1].Value;
        // Renames s and moves it under a through the row's parent drop-down; its id must stay the
        // same.
        Click(Cls, "更新", edit + "txt_clsname", n + "t", edit + "drop_bigs", a.ToString());
        Assert.Equal(s, ClassId(n + "t", a));

        // Row 0 is b, which has no small categories left by now.
        Grid(Cls, "Grid_Big", "Delete$0");
        Assert.Empty(Bll.DownLoadClass.GetBig(null, 0).Select("aclsname='" + n + "b'"));
        Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = a });
        Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = s });
    }

    [Fact]
    public void DownloadsAreAddedViewedEditedListedAndDeleted()
    {
        AddClass(n);
        int big = ClassId(n, 0);
        AddClass(n + "s", big);
        int small = ClassId(n + "s", big);
        const string add = "/manage/Download/DownloadAdd.aspx";

        // Without a big category the download is refused.
        Assert.Contains("请填写下载名称并选择大类", w.Submit(add, P + "bnt_addpro", F(P + "txt_downname", n + "x")));
        // The first with a file and a picture, the second in the small category.
        w.Submit(add, P + "bnt_addpro", F(P + "Dropbig", big.ToString(), P + "txt_downname", n + "1"),
            new Dictionary<string, byte[]> { { P + "downfile|" + n + ".txt", new byte[] { 65 } }, { P + "FilePic|" + n + ".gif", new byte[] { 71 } } });
        Assert.Contains("下载添加成功", w.Html);
        // Changing Dropbig posts back and fills Dropsmall, so the small id is accepted on the next
        // post.
        w.Submit(add, null, F("__EVENTTARGET", P + "Dropbig", P + "Dropbig", big.ToString()));
        w.PostBack(add, P + "bnt_addpro", F(P + "Dropbig", big.ToString(), P + "Dropsmall", small.ToString(), P + "txt_downname", n + "2"));
        Assert.Contains("下载添加成功", w.Html);

        var d1 = Download(n + "1");
        Assert.Equal(n + ".txt", d1["aFileName"]);
        w.Get("/uploadfiles/downloadpic/" + n + ".gif");
        Assert.Equal(System.Net.HttpStatusCode.OK, w.Status);
        string view = w.Get("/manage/Download/DownloadView.aspx?Fid=" + Download(n + "2")["ID"]);
        Assert.Contains(n + "s<", view);
        // The second download has no file, and its view shows the small category and the no-file
        // notice.
        Assert.Contains("未上传文件", view);

        // Editing keeps the stored file when none is chosen, and shows the big category chosen.
        string edit = "/manage/Download/DownloadEdit.aspx?Fid=" + d1["ID"];
        Assert.Contains("selected=\"selected\" value=\"" + big + "\"", w.Get(edit));
        // No file is sent, so the stored file name must stay.
        w.PostBack(edit, P + "bnt_addpro", F(P + "Dropbig", big.ToString(), P + "txt_downname", n + "e"));
        Assert.Equal("/manage/Download/DownloadList.aspx", w.Location);
        Assert.Equal(n + ".txt", Download(n + "e")["aFileName"]);

        Assert.Contains(n + "2", w.Get(List));
        // Row 0 is the newest, n2.
        Grid(List, "GridDown", "Delete$0");
        Assert.Null(Download(n + "2"));
        Bll.Download.Del(new Model.Db_DownLoad { ID = (int)d1["ID"] });
        Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = big });
        Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = small });
    }

    [Fact]
    public void ListPagerShowsTheNextTen()
    {
        for (int i = 0; i < 11; i++)
            Bll.Download.Add(new Model.Db_DownLoad { aDownName = n + "_" + i, aBigID = 1 });
        // The list shows ten a page, newest first, so the oldest of eleven, _0, is only on page 2.
        Assert.DoesNotContain(n + "_0<", w.Get(List));
        Click(List, "&nbsp;2&nbsp;");
        Assert.Contains(n + "_0<", w.Html);
        for (int i = 0; i < 11; i++)
            Bll.Download.Del(new Model.Db_DownLoad { ID = (int)Download(n + "_" + i)["ID"] });
    }

    [Fact]
    public void SmallCategoryPagerShowsTheNextTen()
    {
        AddClass(n);
        int big = ClassId(n, 0);
        for (int i = 0; i < 11; i++)
            Bll.DownLoadClass.Add(new Model.Db_DownloadClass { aClsID = big, aClsName = n + "_" + i, Statevalue = "add" });
        w.Get(Cls);
        // Clicking the big category lists its eleven small ones, ten on a page.
        Assert.DoesNotContain(n + "_0<", Click(Cls, n));
        // The small grid's pager is picked out by its control name, since the page can hold more
        // than one link labelled 2.
        w.PostBack(Cls, null, F("__EVENTTARGET", Regex.Match(w.Html, "__doPostBack\\(&#39;([^&]+PageControlDigital2_2[^&]+)&#39;,&#39;&#39;\\)\"[^>]*>&nbsp;2&nbsp;").Groups[1].Value));
        Assert.Contains(n + "_0<", w.Html);
        // Small categories go first, then the big one.
        foreach (DataRow r in Bll.DownLoadClass.GetBig(null, big).Rows) Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = (int)r["id"] });
        Bll.DownLoadClass.Del(new Model.Db_DownloadClass { ID = big });
    }
}
