/*
 * Checks that a visitor's comment on a news item or a product stays hidden until an admin approves
 * it. A fresh item is inserted straight into the database, and Comment drives the whole round trip
 * over HTTP: posting as an anonymous visitor, approving as admin, checking the front page, then
 * deleting. Name and P come from ContentTests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Xunit;
using static ContentTests;

// Step 21: a visitor's comment on a news item or a product waits in the admin, and once approved shows under the item.
public class CommentTests
{
    static string Sql(string sql, string n) => Convert.ToString(SqlServerTask.SqlHelper.ExecuteScalar(SqlServerTask.SqlHelper.ConnectionString,
        CommandType.Text, sql, new SqlParameter("@n", n)));

    static void Comment(string page, string admin)
    {
        string c = Name();
        Assert.Contains("alert('评论发表成功')", new Web().Submit(page, null, new Dictionary<string, string> { { "userName", "访客" }, { "content", c } }));
        var w = Web.Admin();
        // The admin list puts the checkbox with the comment's id just before the comment text;
        // this reads that id.
        string id = Regex.Match(w.Get(admin), "value='(\\d+)' />\\s*" + c).Groups[1].Value;
        // Before approval the front page must not show the comment.
        Assert.DoesNotContain(c, w.Get(page));
        w.Submit(admin, P + "btnStateOpen", new Dictionary<string, string> { { "chkOne", id } });
        // Once approved, the entry shows the visitor name, the IP of the local test client and the
        // content.
        Assert.Matches("访客　.*IP地址: 127.0.0.1</dt>\\s*<dd>评论内容: " + c, w.Get(page));
        w.Submit(admin, P + "btnDel", new Dictionary<string, string> { { "chkOne", id } });
    }

    [Fact]
    public void NewsCommentShowsOnceApproved()
    {
        string n = Name();
        // state 1 is set so the news page shows the item at all.
        Sql("insert into web_news (title, state) values (@n, 1)", n);
        Comment("/cn/news/news.aspx?id=" + Sql("select id from web_news where title = @n", n), "/manage/news/newsComment.aspx");
        Sql("delete from web_news where title = @n", n);
    }

    [Fact]
    public void ProductCommentShowsOnceApproved()
    {
        string n = Name();
        Sql("insert into db_product (apname) values (@n)", n);
        Comment("/products/ProductDetail.aspx?id=" + Sql("select id from db_product where apname = @n", n), "/manage/Product/ProductComment.aspx");
        Sql("delete from db_product where apname = @n", n);
    }
}
