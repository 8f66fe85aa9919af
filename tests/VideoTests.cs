/*
 * Tests the admin video pages over HTTP. Rows are seeded straight through Bll.jons_bll, and
 * results are checked through Bll.Video and the exported vedio.xml file. Postbacks address server
 * controls by their ContentPlaceHolder1 naming prefix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Admin video over HTTP: the list of one category (paging, delete one or many) and the single video (row 1).
public class VideoTests
{
    /// <summary>
    /// P is the prefix ASP.NET gives controls inside the content placeholder. Edit is the
    /// single-video form.
    /// </summary>
    const string P = "ctl00$ContentPlaceHolder1$", Edit = "/manage/video/AddVideo.aspx";
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own signed-in session.
    /// </summary>
    readonly Web w = Web.Admin();

    [Fact]
    public void ListPagesAndDeletesOneOrMany()
    {
        // Eleven videos in a category of their own, listed with ?pId (no child categories, so no drop-down).
        int cat = new Random().Next(100000, 999999);
        string n = "v" + Guid.NewGuid().ToString("N").Substring(0, 8) + "_", list = "/manage/video/VideoList.aspx?pId=" + cat;
        for (int i = 0; i < 11; i++)
            Bll.jons_bll.insertTable(new Hashtable { { "video_detail", n + i }, { "pId", cat } }, "T_Video");
        // Index 10 is the eleventh video, so it is not on page one. The trailing whitespace keeps
        // the match to the whole name.
        Assert.DoesNotMatch(n + "10\\s", w.Get(list));
        // The pager is posted as the event target with argument 2, which loads page two, where the
        // eleventh video appears.
        w.Submit(list, null, new Dictionary<string, string> { { "__EVENTTARGET", P + "AspNetPager1" }, { "__EVENTARGUMENT", "2" } });
        Assert.Matches(n + "10\\s", w.Html);

        w.Get(list);
        // Takes the first row's delete link id from its rendered __doPostBack call, where the
        // quotes are HTML-encoded as &#39;. Posting that id back deletes one video.
        w.PostBack(list, null, new Dictionary<string, string> { { "__EVENTTARGET", Regex.Match(w.Html, "__doPostBack\\(&#39;([^&]+lkbDel)&#39;").Groups[1].Value } });
        Assert.Contains("alert('删除成功.')", w.Html);
        // After one delete, all ten remaining videos fit on one page. Their ids are read from the
        // row checkboxes.
        var ids = Regex.Matches(w.Get(list), "name=\"chkOne\" value='(\\d+)'").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(10, ids.Count);
        Assert.DoesNotMatch(n + "0\\s", w.Html);
        // All ten ids are ticked, joined by commas as chkOne, then btnDel deletes them. The
        // database check below proves the category is empty.
        w.Submit(list, P + "btnDel", new Dictionary<string, string> { { "chkOne", string.Join(",", ids) } });
        Assert.Contains("alert('删除成功')", w.Html);
        Assert.Empty(new Bll.Video().GetVedioInfo(" pId=" + cat).Tables[0].Rows);
    }

    [Fact]
    public void DeleteWithNothingTickedShowsTheErrorAlert()
    {
        // Clicking delete with no chkOne value at all must give the failure alert.
        w.Submit("/manage/video/VideoList.aspx", P + "btnDel", new Dictionary<string, string>());
        Assert.Contains("alert('删除失败.')", w.Html);
    }

    [Theory]
    [InlineData("a.avi", "保存成功.")]
    [InlineData("a.mp4", "视频上传失败.")]
    [InlineData("a.av", "视频上传失败.")]
    public void UploadOfAnAllowedTypeIsKeptAnotherRefused(string file, string alert)
    {
        string text = "t" + Guid.NewGuid().ToString("N");
        // Choice 0 selects a file upload. The file key holds the field name and the file name,
        // separated by a pipe. Only the .avi case expects success.
        w.Submit(Edit, P + "AddVideo", new Dictionary<string, string> { { P + "rdblistChoose", "0" }, { P + "txtSummary", text } },
            new Dictionary<string, byte[]> { { P + "File2|" + file, new byte[] { 1, 2 } } });
        Assert.Contains("alert('" + alert + "')", w.Html);
        string xml = w.Get("/xml/vedio.xml");
        // The xml holds the summary and an F-numbered .avi name exactly when the save succeeded.
        Assert.Equal(alert == "保存成功.", xml.Contains(text) && Regex.IsMatch(xml, "<video_file>F\\d+\\.avi</video_file>"));
    }

    [Fact]
    public void AddressAndTextAreSavedAndTheFileKept()
    {
        // Row 1's stored file name is read first, to prove that saving with choice 1 and an
        // address leaves it unchanged.
        string file = Convert.ToString(new Bll.Video().GetVedioInfo(" id='1'").Tables[0].Rows[0]["video_file"]);
        w.Submit(Edit, P + "AddVideo", new Dictionary<string, string> { { P + "rdblistChoose", "1" }, { P + "txtLink", "http://v.example/1.flv" }, { P + "txtSummary", "说明" } });
        Assert.Contains("alert('保存成功.')", w.Html);
        var row = new Bll.Video().GetVedioInfo(" id='1'").Tables[0].Rows[0];
        Assert.Equal("http://v.example/1.flv", row["video_url"]);
        Assert.Equal("1", row["type"].ToString());
        Assert.Equal(file, row["video_file"]);
        Assert.Contains("<video_detail>说明</video_detail>", w.Get("/xml/vedio.xml"));
    }
}
