/*
 * Tests the admin settings pages over HTTP. Each test signs in as the administrator and posts a
 * form with Btn. It then checks the alert script the page writes back, the list pages and, where
 * there is one, the XML file the page regenerates. SignIn opens a fresh client to try a login and
 * returns the admin id from the cookie, so a password change can be proven by signing in again.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

// Administrator accounts, site settings, payment types, shipping fees, currencies (manage/system, manage/set, manage/config).
public class SettingsTests
{
    const string Btn = "ctl00$ContentPlaceHolder1$Button1";
    static string Uid() => Guid.NewGuid().ToString("N").Substring(0, 10);

    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        // Every key gets the content placeholder prefix, unlike ProductClassTests.F.
        for (int i = 0; i < kv.Length; i += 2) d["ctl00$ContentPlaceHolder1$" + kv[i]] = kv[i + 1];
        return d;
    }

    static string SignIn(string name, string pwd)
    {
        // A fresh client, so the test's administrator session is not reused.
        var w = new Web();
        w.Submit("/manage/system/login.aspx", "Button1", new Dictionary<string, string> { { "txtAdminName", name }, { "txtAdminPass", pwd } });
        // The id is the first &-separated part of the searchFrontier cookie with "mngId=" removed.
        // With no cookie, as after a failed sign-in, the method returns null.
        return w.Cookie("searchFrontier")?.Split('&')[0].Replace("mngId=", "");
    }

    [Fact]
    public void AddedAdminsSignInAndChangePassword()
    {
        var w = Web.Admin();
        string name = "a" + Uid();
        w.Submit("/manage/system/adminAdd.aspx", Btn, F("txtAdminName", name, "txtAdminPass", "p1"));
        Assert.Contains("alert('管理员添加成功');location.href='adminMng.aspx'", w.Html);
        string id = SignIn(name, "p1");
        w.Submit("/manage/set/adminMod.aspx?id=" + id, Btn, F("txtAdminName", name, "txtAdminPass", "p2"));
        Assert.Contains("alert('管理员修改成功');location.href='../system/adminMng.aspx'", w.Html);
        // After the change, the old password no longer signs in and the new one gives the same id.
        Assert.Null(SignIn(name, "p1"));
        Assert.Equal(id, SignIn(name, "p2"));
        // The built-in admin keeps id 1 in the list.
        Assert.Contains("../set/adminMod.aspx?id=1\">admin</a>", w.Get("/manage/system/adminMng.aspx"));
    }

    [Theory]
    [InlineData("", "请输入用户名")]
    [InlineData("admin", "该管理员已存在")]
    public void AdminAddIsRefused(string name, string alert)
    {
        var w = Web.Admin();
        // An empty name and an existing name are each refused with their own alert, which sends
        // the browser back to the add page.
        w.Submit("/manage/system/adminAdd.aspx", Btn, F("txtAdminName", name, "txtAdminPass", "p1"));
        Assert.Contains("alert('" + alert + "');location.href='adminAdd.aspx'", w.Html);
    }

    [Fact]
    public void ConfigIsSavedAndWrittenToXml()
    {
        var w = Web.Admin();
        string t = "t" + Uid();
        // Saves a unique title, then checks both the form and the regenerated config.xml.
        SaveConfig(w, t);
        Assert.Contains("alert('设置已保存');location.href='config.aspx'", w.Html);
        Assert.Contains("value=\"" + t + "\"", w.Get("/manage/config.aspx"));
        Assert.Contains("<titleDefault>" + t + "</titleDefault>", w.Get("/xml/config.xml"));
        SaveConfig(w, "网上商城");   // puts the shipped xml/config.xml back
    }

    static void SaveConfig(Web w, string title) => w.Submit("/manage/config.aspx", Btn, F("txtTitleBegin", "", "txtTitleEnd", " - 网上商城",
        "txtTitleD", title, "txtKeyD", "商城,产品", "txtDesD", "网上商城", "txtPsW", "120", "txtPsH", "90", "txtPbW", "400", "txtPbH", "300"));

    [Theory]
    [InlineData("set/payType", "set/payTypeMod", "txtName", "txtCommission", "/xml/PayType.xml")]
    [InlineData("set/carriage", "set/carriageMod", "txtArea", "txtMoney", null)]
    [InlineData("Product/exchangeRate", "Product/exchangeRateMod", "txtName", "txtRate", "/xml/exchangeRate.xml")]
    public void ItemsAreAddedListedAndEdited(string list, string mod, string nameBox, string numBox, string xml)
    {
        var w = Web.Admin();
        string a = "a" + Uid();
        // The first add has the use box ticked and must succeed; the same form with an empty name
        // must then fail.
        w.Submit("/manage/" + list + ".aspx", Btn, F(nameBox, a, numBox, "1.5", "chkUse", "on"));
        Assert.Contains("alert('添加成功')", w.Html);
        w.Submit("/manage/" + list + ".aspx", Btn, F(nameBox, "", numBox, "1.5"));
        Assert.Contains("alert('添加失败');history.go(-1)", w.Html);
        // The id is read from the list link placed in front of the name.
        string id = Regex.Match(w.Get("/manage/" + list + ".aspx"), "id=(\\d+)\">" + a + "<").Groups[1].Value;
        w.Submit("/manage/" + mod + ".aspx?id=" + id, Btn, F(nameBox, a + "x", numBox, "2", "chkUse", "on"));
        Assert.Contains("alert('修改成功');location.href=", w.Html);
        // A successful edit must not send the browser back.
        Assert.DoesNotContain("history.go(-1)", w.Html);
        Assert.Contains(">" + a + "x<", w.Get("/manage/" + list + ".aspx"));
        // Carriage writes no XML file, so xml is null for that case.
        if (xml != null) Assert.Contains(a + "x", w.Get(xml));
    }

    [Fact]
    public void PayTypeXmlLeavesOutTheKeyAndACodeFindsItsMethod()
    {
        var w = Web.Admin();
        string a = "a" + Uid(), k = "k" + Uid();
        // A random code from 1000 to 29999 fits in a short; the Bll call must find the payment
        // method by that code.
        short code = (short)new Random().Next(1000, 30000);
        w.Submit("/manage/set/payType.aspx", Btn, F("txtName", a, "txtKey", k, "txtCommission", "0", "txtCode", code.ToString(), "chkUse", "on"));
        Assert.Contains(a, w.Get("/xml/PayType.xml"));
        // The key is posted with the form but must not appear in PayType.xml.
        Assert.DoesNotContain(k, w.Html);
        Assert.Equal(a, new Bll.payType().getPayCode(code).name);
    }

    [Fact]
    public void CarriageEditWithoutIdIsRefused()
    {
        var w = Web.Admin();
        // With no id in the query string, the edit is refused.
        w.Submit("/manage/set/carriageMod.aspx", Btn, F("txtArea", "x"));
        Assert.Contains("alert('参数错误');history.go(-1)", w.Html);
    }
}
