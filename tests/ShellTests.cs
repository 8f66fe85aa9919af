/*
 * Drives the admin shell over HTTP through a Web session object: signing in with the two login
 * form fields, refused sign-ins, logging out, and the menu links. Each test builds its own
 * session, so cookies never carry from one test to another. Web.Admin() starts a session that is
 * already signed in. ContentTests supplies the category helpers.
 */
using System.Collections.Generic;
using Xunit;

public class ShellTests
{
    /// <summary>
    /// Builds the login form post from the two textbox names the sign-in page reads. Submit sends
    /// it as a click on Button1.
    /// </summary>
    static Dictionary<string, string> Login(string name, string pwd) =>
        new Dictionary<string, string> { { "txtAdminName", name }, { "txtAdminPass", pwd } };

    [Fact]
    public void AdminSignsInAndIsSentToProductList()
    {
        var w = new Web();
        w.Submit("/manage/system/login.aspx", "Button1", Login("admin", "admin"));
        Assert.Equal("/manage/Product/ProductList.aspx", w.Location);
        // A good sign-in sets the searchFrontier cookie, whose value begins with manager id 1
        // followed by a sign part.
        Assert.StartsWith("mngId=1&sign=", w.Cookie("searchFrontier"));
    }

    [Theory]
    [InlineData("", "admin", "请输入用户名")]
    [InlineData("admin", "", "请输入密码")]
    [InlineData("admin", "wrong", "用户名或密码错误")]
    public void SignInIsRefused(string name, string pwd, string alert)
    {
        var w = new Web();
        w.Submit("/manage/system/login.aspx", "Button1", Login(name, pwd));
        Assert.Contains("alert('" + alert + "')", w.Html);
        // The alert alone is not enough: a refused sign-in must also leave the cookie unset.
        Assert.Null(w.Cookie("searchFrontier"));
    }

    [Fact]
    public void LogoutClearsSignInAndMenuSendsVisitorToSignIn()
    {
        var w = Web.Admin();
        Assert.Contains("adminMng.aspx", w.Get("/manage/system/adminMng.aspx"));
        Assert.DoesNotContain("请先登录", w.Html);
        w.Get("/manage/set/logout.aspx");
        Assert.Contains("location.href='../system/login.aspx'", w.Html);
        Assert.Null(w.Cookie("searchFrontier"));
        // Once signed out, a manage page must answer with the sign-in alert and a redirect instead
        // of its content.
        w.Get("/manage/config.aspx");
        Assert.Contains("alert('请先登录');location.href='/manage/system/login.aspx'", w.Html);
        Assert.Equal(System.Net.HttpStatusCode.OK, Status(w, "/manage/system/login.aspx"));
    }

    /// <summary>
    /// Fetches the path and returns that request's status, so one assertion can check each link.
    /// </summary>
    static System.Net.HttpStatusCode Status(Web w, string path) { w.Get(path); return w.Status; }

    [Fact]
    public void CatalogMenuLinksOpenFromPageDirectlyUnderManage()
    {
        var w = Web.Admin();
        // One page category and one news category are created first, so the menu has pId links to
        // follow.
        ContentTests.Cat(w, "/manage/pages/pageCatalog.aspx", "btnAdd", "1", ContentTests.Name());
        ContentTests.Cat(w, "/manage/news/newsCatalog.aspx", "btnAdd", "2", ContentTests.Name());
        string menu = w.Get("/manage/ADAdd.aspx");
        foreach (var page in new[] { "/manage/pages/pageMng.aspx", "/manage/news/newsMng.aspx", "/manage/link/mng.aspx" })
            Assert.Contains("href='" + page + "?pId=", menu);
        // Every pId link in the menu must open with status 200, not only the three checked above.
        foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(menu, "href='([^']*\\?pId=\\d+)'"))
            Assert.Equal(System.Net.HttpStatusCode.OK, Status(w, m.Groups[1].Value));
    }
}
