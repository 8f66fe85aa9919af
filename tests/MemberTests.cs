/*
 * Covers members from two sides: the admin member and level pages, and the front sign-in,
 * registration, profile, logout, order and currency pages. Every email gets a fresh Uniq suffix,
 * so tests never collide on an email that is already taken. On the front site, sign-in state
 * travels in the searchFrontier cookie, which the tests read to confirm memId, account and
 * currencyId. Members are created either through the admin Add or by self-registration through
 * Member. Id maps an email back to its id by scraping the admin list.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

// Members and member levels (manage/memPerson), the front sign-in (cn/products/login) and member pages (cn/member).
public class MemberTests
{
    const string P = "ctl00$ContentPlaceHolder1$";
    /// <summary>
    /// Appends the first 10 hex characters of a new Guid.
    /// </summary>
    static string Uniq(string s) => s + Guid.NewGuid().ToString("N").Substring(0, 10);

    /// <summary>
    /// Every member added by the admin gets the password "pw", which the sign-in tests rely on.
    /// </summary>
    static string Add(Web w, string email, string name) => w.Submit("/manage/memPerson/add.aspx", P + "Button1",
        new Dictionary<string, string> { { P + "txtEmail", email }, { P + "txtPass", "pw" }, { P + "txtTrueName", name }, { P + "rdoSex", "女" } });

    /// <summary>
    /// The email is regex-escaped because of its dots. It must sit right after the link's "&gt;"
    /// and end at "&lt;", so an email such as "x" + a does not match a.
    /// </summary>
    static string Id(Web w, string email) =>
        Regex.Match(w.Get("/manage/memPerson/mng.aspx"), "mod.aspx\\?id=(\\d+)\">" + Regex.Escape(email) + "<").Groups[1].Value;

    /// <summary>
    /// Ids are comma-joined into one chkOne value for the chosen list button.
    /// </summary>
    static string Mng(Web w, string button, string ids) =>
        w.Submit("/manage/memPerson/mng.aspx", P + button, new Dictionary<string, string> { { "chkOne", ids } });

    static Dictionary<string, string> Login(string account, string pwd) =>
        new Dictionary<string, string> { { "account", account }, { "pwd", pwd } };

    static Dictionary<string, string> Level(string name) =>
        new Dictionary<string, string> { { P + "txtName", name }, { P + "txtOrder", "1" }, { P + "txtRate", "0.9" } };

    [Fact]
    public void AdminAddsEditsChecksRecommendsAndDeletesMembers()
    {
        var w = Web.Admin();
        string a = Uniq("a") + "@t.cn", b = Uniq("b") + "@t.cn";
        // After a successful add, the page redirects back to add.aspx.
        Assert.Contains("alert('添加成功');location.href='add.aspx'", Add(w, a, "甲"));
        Add(w, b, "乙");
        // Only txtTrueName is posted; the form read back afterwards must show the new name.
        w.Submit("/manage/memPerson/mod.aspx?id=" + Id(w, a), P + "Button1", new Dictionary<string, string> { { P + "txtTrueName", "丙" } });
        Assert.Contains("alert('修改成功');location.href='mng.aspx'", w.Html);
        Assert.Contains("value=\"丙\"", w.Get("/manage/memPerson/mod.aspx?id=" + Id(w, a)));
        string ids = Id(w, a) + "," + Id(w, b);
        Assert.Contains("alert('操作成功')", Mng(w, "btnStateOpen", ids));
        Assert.Contains("alert('操作成功')", Mng(w, "btnRmdOpen", ids));
        string list = w.Get("/manage/memPerson/mng.aspx");
        // After both the state and recommend actions, each row shows both status words right after
        // the email link.
        foreach (var e in new[] { a, b }) Assert.Matches(Regex.Escape(e) + "</a>[^<]*已审核 推荐", list);
        Assert.Contains("alert('删除成功')", Mng(w, "btnDel", ids));
        // Both emails must be gone; w.Html still holds that same list page.
        Assert.DoesNotContain(a, w.Get("/manage/memPerson/mng.aspx"));
        Assert.DoesNotContain(b, w.Html);
    }

    [Fact]
    public void AddRefusesTakenEmail()
    {
        var w = Web.Admin();
        string a = Uniq("a") + "@t.cn";
        Add(w, a, "甲");
        // A second add with the same email fails and sends the browser back.
        Assert.Contains("alert('添加失败');history.go(-1)", Add(w, a, "乙"));
    }

    [Theory]
    [InlineData("/manage/memPerson/mod.aspx?id=0", "alert('参数错误');history.go(-1)")]
    [InlineData("/cn/member/personDetail.aspx", "alert('参数错误');history.go(-1)")]
    [InlineData("/cn/member/psnMod.aspx", "alert('参数错误');location.href='/cn/products/login.aspx'")]
    public void NoMemberIdSaysBadParam(string path, string alert)
    {
        Assert.Contains(alert, Web.Admin().Get(path));   // the admin's cookie holds no memId
    }

    [Fact]
    public void AdminAddsAndEditsLevels()
    {
        var w = Web.Admin();
        string a = Uniq("级");
        w.Submit("/manage/memPerson/catalog.aspx", P + "Button1", Level(a));
        Assert.Contains("alert('添加成功');location.href='catalog.aspx'", w.Html);
        // The level id is scraped from the catalogMod link that is followed by the level name.
        string id = Regex.Match(w.Get("/manage/memPerson/catalog.aspx"), "catalogMod.aspx\\?id=(\\d+)\">" + a).Groups[1].Value;
        w.Submit("/manage/memPerson/catalogMod.aspx?id=" + id, P + "Button1", Level(a + "改"));
        Assert.Contains("alert('修改成功');location.href='catalog.aspx'", w.Html);
        Assert.Contains(">" + a + "改<", w.Get("/manage/memPerson/catalog.aspx"));
    }

    [Fact]
    public void MembersSignInFromLoginPageAndSignInBox()
    {
        var admin = Web.Admin();
        string a = Uniq("a") + "@t.cn", b = Uniq("b") + "@t.cn";
        Add(admin, a, "甲");
        Add(admin, b, "乙");
        var w = new Web();
        // A successful sign-in redirects to checkOut.aspx and writes memId and account into the
        // cookie.
        w.Submit("/cn/products/login.aspx", "bnt_login", Login(a, "pw"));
        Assert.Contains("alert('登录成功');location.href='checkOut.aspx'", w.Html);
        Assert.Contains("memId=" + Id(admin, a) + "&account=" + a, w.Cookie("searchFrontier"));
        // The sign-in box of the member pages posts account and pwd with an empty __VIEWSTATE.
        var box = new Web();
        Assert.Contains("<input type=\"hidden\" name=\"__VIEWSTATE\" value=\"\">", box.Get("/cn/member/registP.aspx"));
        var fields = Login(b, "pw");
        // The box form carries no view state, so both hidden fields are posted empty, just as that
        // form does, and the sign-in still succeeds.
        fields["__VIEWSTATE"] = fields["__EVENTVALIDATION"] = "";
        box.Submit("/cn/products/login.aspx", "bnt_login", fields);
        Assert.Contains("alert('登录成功')", box.Html);
        Assert.Contains("memId=" + Id(admin, b), box.Cookie("searchFrontier"));
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        var admin = Web.Admin();
        string a = Uniq("a") + "@t.cn";
        Add(admin, a, "甲");
        var w = new Web();
        w.Submit("/cn/products/login.aspx", "bnt_login", Login(a, "bad"));
        Assert.Contains("alert('登录失败或尚未登录');history.go(-1)", w.Html);
        // A failed sign-in must not set the cookie.
        Assert.Null(w.Cookie("searchFrontier"));
    }

    [Fact]
    public void MemberPagesShowRegistrationOwnFormAndProfiles()
    {
        var admin = Web.Admin();
        string a = Uniq("a") + "@t.cn", b = Uniq("b") + "@t.cn";
        Add(admin, a, "甲");
        Add(admin, b, "乙");
        var w = new Web();
        // Signed out, registP.aspx shows both the registration email input and a sign-in form that
        // posts to login.aspx.
        Assert.Contains("<input type=\"text\" name=\"email\">", w.Get("/cn/member/registP.aspx"));
        Assert.Contains("<form method=\"post\" action=\"/cn/products/login.aspx\">", w.Html);
        w.Submit("/cn/products/login.aspx", "bnt_login", Login(a, "pw"));
        Assert.Contains("name=\"trueName\" value=\"甲\"", w.Get("/cn/member/psnMod.aspx"));
        Assert.Contains("欢迎您 " + a, w.Html);
        Assert.Contains("<td>甲</td>", w.Get("/cn/member/personDetail.aspx"));
        // Only the signed-in member's own profile: another's id is refused, and the member's cookie opens no admin menu.
        Assert.Contains("alert('参数错误');history.go(-1)", w.Get("/cn/member/personDetail.aspx?id=" + Id(admin, b)));
        Assert.Contains("alert('请先登录');location.href='/manage/system/login.aspx'", w.Get("/manage/config.aspx"));
    }

    // The registration form of cn/member/registP.aspx (its empty __VIEWSTATE makes the post a postback).
    static string Register(Web w, string email, string pwd, string repwd) => w.Submit("/cn/member/registP.aspx", null, new Dictionary<string, string> {
        { "__VIEWSTATE", "" }, { "email", email }, { "pwd", pwd }, { "repwd", repwd }, { "trueName", "甲" }, { "birthYear", "0" }, { "birthMonth", "0" }, { "birthDay", "0" } });

    /// <summary>
    /// The returned client is the one that registered, and registration leaves it signed in with
    /// the cookie set.
    /// </summary>
    static Web Member(string email)
    {
        var w = new Web();
        Register(w, email, "pw", "pw");
        return w;
    }

    [Fact]
    public void VisitorRegistersAndIsSignedIn()
    {
        string a = Uniq("a") + "@t.cn";
        var w = Member(a);
        Assert.Contains("alert('添加成功');location.href='personDetail.aspx'", w.Html);
        // After registering, the cookie carries the account followed by a sign part.
        Assert.Contains("&account=" + a + "&sign=", w.Cookie("searchFrontier"));
        Assert.Contains("欢迎您 " + a, w.Get("/cn/member/personDetail.aspx"));
        Assert.Contains("alert('登录成功')", new Web().Submit("/cn/products/login.aspx", "bnt_login", Login(a, "pw")));
    }

    [Fact]
    public void RegistrationRefusesMismatchedPasswordsAndTakenEmail()
    {
        string a = Uniq("a") + "@t.cn";
        // The mismatch is refused before anything is stored, so the same email can still be
        // registered on the next line.
        Assert.Contains("alert('两次密码输入不一致');history.go(-1)", Register(new Web(), a, "pw", "px"));
        Member(a);
        var w = new Web();
        Assert.Contains("alert('该邮箱已被注册');history.go(-1)", Register(w, a, "pw", "pw"));
        // A refused registration leaves no sign-in cookie.
        Assert.Null(w.Cookie("searchFrontier"));
    }

    [Fact]
    public void MemberEditsOwnProfileKeepingThePassword()
    {
        string a = Uniq("a") + "@t.cn";
        var w = Member(a);
        // Two non-empty passwords that differ are refused.
        Assert.Contains("alert('两次密码输入不一致');history.go(-1)", w.Submit("/cn/member/psnMod.aspx", null,
            new Dictionary<string, string> { { "__VIEWSTATE", "" }, { "pwd", "Typo-B8" }, { "repwd", "Other-B9" } }));
        // Empty pwd and repwd keep the old password; the sign-in with "pw" at the end of the test
        // confirms it.
        w.Submit("/cn/member/psnMod.aspx", null, new Dictionary<string, string> { { "__VIEWSTATE", "" }, { "pwd", "" }, { "repwd", "" },
            { "trueName", "乙" }, { "birthYear", "1990" }, { "birthMonth", "2" }, { "birthDay", "3" } });
        Assert.Contains("alert('修改成功');location.href='personDetail.aspx'", w.Html);
        // The birth date is shown without zero padding, as 1990-2-3.
        Assert.Contains("<td>1990-2-3</td>", w.Get("/cn/member/personDetail.aspx"));
        Assert.Contains("<td>乙</td>", w.Html);
        Assert.Contains("alert('登录成功')", new Web().Submit("/cn/products/login.aspx", "bnt_login", Login(a, "pw")));
    }

    [Fact]
    public void MemberLogsOut()
    {
        var w = Member(Uniq("a") + "@t.cn");
        // Signed in, registP.aspx offers a logout link; after logout, the sign-in form's action is
        // back.
        Assert.Contains("<a href=\"/cn/member/logout.aspx\">退出登录</a>", w.Get("/cn/member/registP.aspx"));
        Assert.Contains("alert('已退出登录');location.href='/'", w.Get("/cn/member/logout.aspx"));
        Assert.Null(w.Cookie("searchFrontier"));
        Assert.Contains("action=\"/cn/products/login.aspx\"", w.Get("/cn/member/registP.aspx"));
    }

    [Fact]
    public void MemberListsAndDeletesOwnOrders()
    {
        string a = Uniq("a") + "@t.cn", o1 = Uniq("o"), o2 = Uniq("o"), other = Uniq("o");
        var w = Member(a);
        // OrderTests.Sql takes @p0, @p1 positionally. The third order belongs to "x" + a, so it
        // must neither be listed nor be deletable by this member.
        foreach (var (id, email) in new[] { (o1, a), (o2, a), (other, "x" + a) })
            OrderTests.Sql("insert into db_orders(aOrderID, aEmail, aTotalPrice) values(@p0, @p1, 5)", id, email);
        Assert.Contains("<a href=\"orderView.aspx?orderid=" + o1 + "\">", w.Get("/cn/order/orderList.aspx"));
        Assert.Contains("orderList.aspx?del=" + o2 + "\" onclick=\"return confirm('确定删除该订单吗？')\"", w.Html);
        Assert.DoesNotContain(other, w.Html);
        // The list page must not contain an empty link to personDetail.aspx.
        Assert.DoesNotContain("personDetail.aspx\"></a>", w.Html);
        // Deleting another member's order is refused with the parameter alert.
        Assert.Contains("alert('参数错误')", w.Get("/cn/order/orderList.aspx?del=" + other));
        Assert.Contains("alert('订单已删除');location.href='orderList.aspx'", w.Get("/cn/order/orderList.aspx?del=" + o1));
        Assert.DoesNotContain(o1, w.Get("/cn/order/orderList.aspx"));
        Assert.Contains(o2, w.Html);
    }

    [Fact]
    public void CurrencyChoiceIsKeptAndSaved()
    {
        string c = Uniq("币"), a = Uniq("a") + "@t.cn";
        // The admin adds a currency at rate 2, and its id is then read back by its unique name.
        Web.Admin().Submit("/manage/Product/exchangeRate.aspx", P + "Button1", new Dictionary<string, string> { { P + "txtName", c }, { P + "txtRate", "2" } });
        string id = OrderTests.Sql("select id from web_exchangeRate where currency=@p0", c).ToString();
        var w = Member(a);
        w.Get("/cn/member/personDetail.aspx");
        // The success alert redirects to the absolute personDetail URL under Web.Site.
        Assert.Contains("alert('币种设置成功');location.href='" + Web.Site + "/cn/member/personDetail.aspx'",
            w.PostBack("/cn/member/currency.aspx", null, new Dictionary<string, string> { { "currencyId", id } }));
        // The choice is kept in three places, each checked in turn: the cookie,
        // web_memPerson.currency, and the option preselected on psnMod.aspx.
        Assert.Contains("currencyId=" + id, w.Cookie("searchFrontier"));
        Assert.Equal(id, OrderTests.Sql("select currency from web_memPerson where email=@p0", a).ToString());
        Assert.Contains("<option value=\"" + id + "\" selected>" + c + "</option>", w.Get("/cn/member/psnMod.aspx"));
    }
}
