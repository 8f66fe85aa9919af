/*
 * Drives the admin order list and order view over HTTP, while orders are created and removed
 * directly through Bll.Order and results are checked with OrderTests.Sql. Each test keys its
 * orders with a letter plus DateTime.Now.Ticks, so LIKE key + '%' and the keyword search reach
 * only its own rows. Orders returns ids in creation order, key00 first, while the list shows the
 * newest first. Grid paging, row ticks and the state drop-down are driven by PostBack with
 * __EVENTTARGET, the way the page's own script posts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static OrderTests;

// Step 13 over HTTP: the admin order list (paging, search, state, delete) and order view; orders are added through Bll.
public class OrderAdminTests
{
    const string List = "/manage/Order/OrderList.aspx", P = "ctl00$ContentPlaceHolder1$";
    readonly Web w = Web.Admin();

    // n orders key00.., the last one first in the list; each with one line item of product pid.
    static string[] Orders(string key, int n, string pid) => Enumerable.Range(0, n).Select(i =>
    {
        string id = key + i.ToString("00");
        Bll.Order.Add(new Model.Db_Orders { aOrderID = id, aConsignee = "收" + id, aEmail = "a@t.cn", aPay = 1, aTotalPrice = 9 });
        Bll.Order.Add(new Model.Db_LineItem { aOrderID = id, aProductID = int.Parse(pid), aQuantity = 1, aPrice = 9 });
        return id;
    }).ToArray();

    /// <summary>
    /// Pairs consecutive arguments: F("a", "1", "b", "2") gives {a: 1, b: 2}. A trailing odd key is
    /// dropped by the integer division.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv) => Enumerable.Range(0, kv.Length / 2).ToDictionary(i => kv[2 * i], i => kv[2 * i + 1]);

    static object Count(string table, string id) => Sql("select count(*) from " + table + " where aOrderID=@p0", id);

    [Fact]
    public void ListPagesSearchesChangesStateAndDeletes()
    {
        string key = "T" + DateTime.Now.Ticks, pid = Product(key, 1, 9);
        var ids = Orders(key, 11, pid);
        // With 11 orders, page 1 holds ids[10] downward but not ids[0].
        Assert.Contains(ids[10], w.Get(List));
        Assert.DoesNotContain(ids[0], w.Html);
        // Scrapes the control name that page 2's __doPostBack link posts; its quotes are
        // HTML-encoded as &#39;.
        string page2 = Regex.Match(w.Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\"[^>]*>&nbsp;2&nbsp;").Groups[1].Value;
        Assert.Contains(ids[0], w.PostBack(List, null, F("__EVENTTARGET", page2)));

        w.Submit(List, P + "Button1", F(P + "txt_keyword", ids[5]));
        Assert.Contains(ids[5], w.Html);
        Assert.DoesNotContain(ids[6], w.Html);

        w.Get(List);   // rows 0 and 1: the two newest
        // ctl02 and ctl03 are the checkbox names of those two rows.
        var two = F(P + "Grid_order$ctl02$cks", "on", P + "Grid_order$ctl03$cks", "on");
        w.PostBack(List, null, new Dictionary<string, string>(two) { { "__EVENTTARGET", P + "drop_state" }, { P + "drop_state", "3" } });
        // Ordered newest first, ids[10] and ids[9] now have state 3 and ids[8] still has 0, so the
        // first five characters read "3,3,0".
        Assert.Equal("3,3,0", Sql("select group_concat(aOrderState order by aOrderID desc) from db_orders where aOrderID like @p0", key + "%").ToString().Substring(0, 5));
        Assert.Contains("已发货", w.Html);
        w.PostBack(List, P + "bnt_del", two);
        // bnt_del removes the two ticked orders, ids[10] and ids[9]. Delete$0 then removes row 0
        // of the refreshed list, ids[8]. Line items go with their orders, while ids[7] keeps its
        // one line item.
        w.PostBack(List, null, F("__EVENTTARGET", P + "Grid_order", "__EVENTARGUMENT", "Delete$0"));
        foreach (var id in ids.Skip(8)) Assert.Equal(0L, Convert.ToInt64(Count("db_orders", id)) + Convert.ToInt64(Count("db_lineitem", id)));
        Assert.Equal(1L, Convert.ToInt64(Count("db_lineitem", ids[7])));
        // Removes the eight orders the test left.
        foreach (var id in ids.Take(8)) Bll.Order.Del(new Model.Db_Orders { aOrderID = id });
    }

    [Fact]
    public void ViewShowsItemsAndChangesStateAndPrice()
    {
        string key = "V" + DateTime.Now.Ticks, a = key + "甲", id = Orders(key, 1, Product(a, 1, 9))[0];
        Bll.Order.Add(new Model.Db_LineItem { aOrderID = id, aProductID = int.Parse(Product(a + "乙", 1, 3)), aQuantity = 2, aPrice = 3 });
        string view = "/manage/Order/OrderView.aspx?Orderid=" + id;
        // Items are shown as name, price and quantity, and the quantity label sums 1 + 2 = 3.
        Assert.Contains(a + " 9.00 x 1<br/>" + a + "乙 3.00 x 2", w.Get(view));
        Assert.Contains("<td>数量</td><td><span id=\"ctl00_ContentPlaceHolder1_Label5\">3</span>", w.Html);
        Assert.Contains("未处理", w.Html);
        Assert.Contains("已付款", w.Submit(view, P + "bnt_state", F(P + "drop_state", "2")));
        // After the placeholder, the order keeps state 2.
        w.Submit(view, P + "bnt_state", F(P + "drop_state", "全部状态"));   // the placeholder changes nothing
        Assert.Contains("已付款", w.Html);
        Assert.Contains("alert('总价格设置成功。')", w.Submit(view, P + "btSet", F(P + "TextBox1", "88.5")));
        // A non-numeric price gives no alert and leaves the stored total at 88.50 and the state at
        // 2.
        Assert.DoesNotContain("alert('总价", w.Submit(view, P + "btSet", F(P + "TextBox1", "abc")));
        Assert.Equal("88.50|2", Sql("select concat_ws('|', aTotalPrice, aOrderState) from db_orders where aOrderID=@p0", id));
        Bll.Order.Del(new Model.Db_Orders { aOrderID = id });
    }

    [Fact]
    public void SearchFindsAnOrderBeyondTheFirstPage()
    {
        string key = "S" + DateTime.Now.Ticks;
        var ids = Orders(key, 11, Product(key, 1, 9));
        // ids[0] sits on page 2 of the list, yet the keyword search finds it.
        Assert.Contains("收" + ids[0], w.Submit(List, P + "Button1", F(P + "txt_keyword", ids[0])));
        // Switches the drop-down to 3 and back to the placeholder with no rows ticked; the test
        // then requires only an OK status.
        w.PostBack(List, null, F("__EVENTTARGET", P + "drop_state", P + "drop_state", "3"));
        w.PostBack(List, null, F("__EVENTTARGET", P + "drop_state", P + "drop_state", "全部状态"));   // back to the placeholder
        Assert.Equal(System.Net.HttpStatusCode.OK, w.Status);
        foreach (var id in ids) Bll.Order.Del(new Model.Db_Orders { aOrderID = id });
    }

    [Fact]
    public void ViewShowsTheCustomersTextAsText()
    {
        string id = "E" + DateTime.Now.Ticks;
        // The consignee and remark contain angle brackets and a CRLF, which the view must show
        // HTML-encoded, with the line break turned into <br/>.
        Bll.Order.Add(new Model.Db_Orders { aOrderID = id, aConsignee = "王<五>", aEmail = "a@t.cn", aPay = 1, aTotalPrice = 9, Remark = "尺码<XL>\r\n尽快" });
        string view = w.Get("/manage/Order/OrderView.aspx?Orderid=" + id);
        Assert.Contains("王&lt;五&gt;", view);
        Assert.Contains("尺码&lt;XL&gt;<br/>尽快", view);
        Bll.Order.Del(new Model.Db_Orders { aOrderID = id });
    }
}
