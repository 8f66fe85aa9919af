/*
 * Drives the shop's cart, checkout and order pages through the Web client, and checks both what
 * they render and what they write to the database. The static helpers seed rows straight into the
 * tables: Product inserts a priced item, Member inserts an account whose password is "pw", and Sql
 * binds values by position. Each test fills a cart by requesting the cart page with a Pid and
 * edits it by postbacks whose control names are read from the last response. It then signs in,
 * steps through the checkout wizard and reads the new order id back from the page. Names carry a
 * Guid fragment so that runs don't collide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using SqlServerTask;
using Xunit;

// Step 12 over HTTP: the member cart and checkout (cn/products), the framed shop (manage/Product), the buyer's order page.
public class OrderTests
{
    /// <summary>
    /// Next is the postback target in the wizard's start step, which moves on to the confirmation
    /// step. Submit is the finish step's target, which places the order.
    /// </summary>
    const string Cart = "/cn/products/cart.aspx", Check = "/cn/products/checkOut.aspx", Next = "Wizard1$StartNavigationTemplateContainerID$LinkButton2",
        Submit = "Wizard1$FinishNavigationTemplateContainerID$LinkButton4";
    /// <summary>
    /// xUnit builds a new instance for every test, so no Web client is shared between tests.
    /// </summary>
    readonly Web w = new Web();

    internal static object Sql(string sql, params object[] v) => SqlHelper.ExecuteScalar(SqlHelper.ConnectionString, CommandType.Text, sql,
        v.Select((x, i) => new SqlParameter("@p" + i, x)).ToArray());

    // A product (member price aWPrice, shop price aPrice) and its id.
    internal static string Product(string name, decimal wPrice, decimal price)
    {
        Sql("insert into db_product(apname, aWPrice, aPrice) values(@p0, @p1, @p2)", name, wPrice, price);
        // The id is looked up by name, so names must be unique; callers add a Guid fragment for
        // that.
        return Sql("select id from db_product where apname=@p0", name).ToString();
    }

    // A member with password pw; returns the e-mail (the account).
    internal static string Member()
    {
        string email = "o" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@t.cn";
        // The password is stored as the upper-case MD5 of "pw", which is what the sign-in steps
        // post.
        Sql("insert into web_memPerson(email, userPass, trueName, province, city, address, zipCode, tel, mobil) values(@p0, upper(md5('pw')), '李四', '浙江', '杭州', '西湖路1号', '310000', '0571', '138')", email);
        return email;
    }

    /// <summary>
    /// Pairs the arguments as key and value: F("a", "1", "b", "2") gives a→1 and b→2. An odd last
    /// argument is dropped, and a repeated key throws.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv) => Enumerable.Range(0, kv.Length / 2).ToDictionary(i => kv[2 * i], i => kv[2 * i + 1]);

    // The name of the row's control (txtQuantity or linkdel) for the product shown as name.
    static string Row(Web w, string name, string control) =>
        Regex.Match(w.Html, "<td>" + name + "</td>.*?(Repeater1\\$ctl\\d+\\$" + control + ")", RegexOptions.Singleline).Groups[1].Value;

    /// <summary>
    /// Reads the text of the lbl_sumprice element on the given page, or "" when there is none.
    /// </summary>
    static string Total(string html) => Regex.Match(html, "lbl_sumprice\">([^<]*)<").Groups[1].Value;

    [Fact]
    public void CartAddsChangesRemovesAndEmpties()
    {
        // b is a plus one more character, so Row has to match the name together with its closing
        // </td> to tell the two rows apart.
        string a = "甲" + Guid.NewGuid().ToString("N").Substring(0, 6), b = a + "乙", ia = Product(a, 12.5m, 1), ib = Product(b, 4, 1);
        foreach (var p in new[] { ia, ia, ib }) w.Get(Cart + "?Pid=" + p);
        // This cart prices by aWPrice: two of a at 12.50 plus one b at 4 gives 29.00.
        Assert.Equal("29.00", Total(w.Get(Cart)));
        w.PostBack(Cart, "Editnum", F(Row(w, a, "txtQuantity"), "3", Row(w, b, "txtQuantity"), "x"));   // not a number: unchanged
        // a at quantity 3 costs 37.50, and b stays at 1 for 4, which makes 41.50.
        Assert.Equal("41.50", Total(w.Html));
        w.PostBack(Cart, null, F("__EVENTTARGET", Row(w, b, "linkdel")));
        // Removing b leaves 3 × 12.50 = 37.50.
        Assert.Equal("37.50", Total(w.Html));
        Assert.DoesNotContain(b, w.Html);
        Assert.Contains("购物车是空的", w.PostBack(Cart, "DelCart", F()));
        Assert.DoesNotContain(a, w.Get(Cart));
    }

    [Fact]
    public void MemberChecksOutTwoItemsAndSeesTheOrder()
    {
        string a = "丙" + Guid.NewGuid().ToString("N").Substring(0, 6), b = a + "丁", ia = Product(a, 10, 1), ib = Product(b, 2.5m, 1), email = Member();
        // Two of a at 10 plus one b at 2.50 make the 22.50 that the order must total.
        foreach (var p in new[] { ia, ia, ib }) w.Get(Cart + "?Pid=" + p);
        // Signing in with items in the cart leads on to the checkout page.
        Assert.Contains("checkOut.aspx", w.Submit("/cn/products/login.aspx", "bnt_login", F("account", email, "pwd", "pw")));
        Assert.Contains("value=\"西湖路1号\"", w.Get(Check));
        // Radiopay 3 is the payment choice whose label the confirmation step must then show.
        w.PostBack(Check, null, F("__EVENTTARGET", Next, "Wizard1$txt_name", "王五", "Wizard1$Radiopay", "3"));
        Assert.Contains("王五", w.Html);
        Assert.Contains("货到付款", w.Html);
        string id = Regex.Match(w.PostBack(Check, null, F("__EVENTTARGET", Submit)), "lbl_orderid\">(\\d+)<").Groups[1].Value;
        // The order keeps the consignee posted in the wizard, the member's e-mail, payment 3, the
        // cart total and state 0.
        Assert.Equal("王五|" + email + "|3|22.50|0", Sql("select concat_ws('|', aConsignee, aEmail, aPay, aTotalPrice, aOrderState) from db_orders where aOrderID=@p0", id));
        // ia was inserted before ib, so ordering by product id lists it first; each line keeps its
        // quantity and unit price.
        Assert.Equal(ia + ":2:10.00," + ib + ":1:2.50", Sql("select group_concat(concat_ws(':', aProductID, aQuantity, aPrice) order by aProductID) from db_lineitem where aOrderID=@p0", id));
        Assert.Contains("购物车是空的", w.Get(Cart));

        w.Get("/cn/order/orderView.aspx?orderid=" + id);
        Assert.Contains(b + "</a>", w.Html);
        Assert.Contains("货到付款", w.Html);
        Assert.Contains("未处理", w.Html);
        // The admin client signs in as another account, which must not see this member's order.
        Assert.Contains("没有这个订单", Web.Admin().Get("/cn/order/orderView.aspx?orderid=" + id));   // a cookie of another account
    }

    [Fact]
    public void CheckoutSendsStrangersToSignInAndEmptyCartsBackToTheCart()
    {
        // Without a sign-in, checkout redirects to the login page; a signed-in member with an
        // empty cart is redirected to the cart instead.
        w.Get(Check);
        Assert.EndsWith("login.aspx", w.Location);
        w.Submit("/cn/products/login.aspx", "bnt_login", F("account", Member(), "pwd", "pw"));
        w.Get(Check);
        Assert.EndsWith("cart.aspx", w.Location);
        Assert.Contains("alert('登录失败或尚未登录')", new Web().Get("/cn/order/orderView.aspx?orderid=1"));
    }

    [Fact]
    public void FramedShopCartSignInAndCheckout()
    {
        const string Shop = "/manage/Product/";
        // The framed shop prices by aPrice, unlike the member cart.
        string a = "戊" + Guid.NewGuid().ToString("N").Substring(0, 6), b = a + "己", ia = Product(a, 1, 6), ib = Product(b, 1, 7), email = Member();
        // Pid 0 matches no product and adds nothing, so the total stays at 2 × 6 + 7 = 19.00.
        foreach (var p in new[] { ia, ia, ib, "0" }) w.Get(Shop + "Cart.aspx?Pid=" + p);
        Assert.Equal("19.00", Total(w.Get(Shop + "Cart.aspx")));
        w.PostBack(Shop + "Cart.aspx", "Editnum", F(Row(w, b, "txtQuantity"), "0"));   // 0 removes the item
        // With b gone, only 2 × 6 = 12.00 is left.
        Assert.Equal("12.00", Total(w.Html));
        // A wrong password keeps the visitor on the login page with the failure alert; the right
        // one redirects to checkout.
        Assert.Contains("登录失败或尚未登录", w.Submit(Shop + "Login.aspx", "bnt_login", F("txt_user", email, "txt_pass", "x")));
        w.Submit(Shop + "Login.aspx", "bnt_login", F("txt_user", email, "txt_pass", "pw"));
        Assert.EndsWith("Checkout.aspx", w.Location);
        Assert.Contains(email, w.Get(Shop + "test.aspx"));
        w.Get(Shop + "Checkout.aspx");   // the cart moved from the anonymous visitor to the member, quantities too
        // No Radiopay is posted here, so the order takes payment 1, as the query below expects.
        w.PostBack(Shop + "Checkout.aspx", null, F("__EVENTTARGET", Next, "Wizard1$txt_name", "赵六"));
        string id = Regex.Match(w.PostBack(Shop + "Checkout.aspx", null, F("__EVENTTARGET", Submit)), "lbl_orderid\">(\\d+)<").Groups[1].Value;
        Assert.Equal("赵六|" + email + "|1|12.00", Sql("select concat_ws('|', aConsignee, aEmail, aPay, aTotalPrice) from db_orders where aOrderID=@p0", id));
        Assert.Equal(ia + ":2", Sql("select group_concat(concat_ws(':', aProductID, aQuantity)) from db_lineitem where aOrderID=@p0", id).ToString());
        // After the order, the framed cart total reads "0".
        Assert.Equal("0", Total(w.Get(Shop + "Cart.aspx")));
    }

    /// <summary>
    /// These two order pages are only checked to open and to show one known piece of their markup.
    /// </summary>
    [Theory]
    [InlineData("/order/AddOrder.aspx", "在线留言")]
    [InlineData("/order/OrderQuery.aspx", "name=\"keyWords\"")]
    public void OrderShellPagesOpen(string path, string text)
    {
        Assert.Contains(text, w.Get(path));
    }
}
