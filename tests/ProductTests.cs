/*
 * Tests the admin product pages over HTTP, reusing ProductClassTests' helpers for form fields,
 * categories and attributes. A product is added in two posts. AddProduct first submits the
 * category so the form renders that category's attribute boxes, then Form reads those box names
 * and the feature checkbox from the returned page and fills them. Id finds a product's id by
 * searching the list for its name. Files posts the four uploads in form order, all empty unless
 * picture bytes are given. Rows seeded straight into the database are deleted at the end of each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using static ProductClassTests;

// Step 10 over HTTP: product list (search, feature filter, paging, bulk actions, row delete), add, edit, view, comments.
[Collection("product")]
public class ProductTests
{
    const string List = "/manage/Product/ProductList.aspx", Add = "/manage/Product/ProductAdd.aspx", Com = "/manage/Product/ProductComment.aspx";
    /// <summary>
    /// The bytes uploaded as the big picture, which must come back unchanged from the served file.
    /// </summary>
    static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAAAAACw=");
    readonly Web w = Web.Admin();

    // The four file inputs in form order: small picture, big picture, video, document.
    static Dictionary<string, byte[]> Files(byte[] big = null) => new Dictionary<string, byte[]> {
        { P + "FileUpload4|s.gif", new byte[0] }, { P + "FileUpload1|b.gif", big ?? new byte[0] }, { P + "FileUpload2|v.flv", new byte[0] }, { P + "FileUpload3|t.txt", new byte[0] } };

    // Fills the open product form: the attribute box after attr, the sort box of feature (checked) and the fields.
    static Dictionary<string, string> Form(Web w, string attr, string attrValue, string feature, params string[] kv)
    {
        var f = F(kv);
        // The attribute's text box is the first input after the attribute's label text and a
        // space.
        f[Regex.Match(w.Html, attr + " <input[^>]*name=\"([^\"]+)\"").Groups[1].Value] = attrValue;
        // The feature checkbox name ends in $c1 and its label is the feature's name; its sort box
        // has the same name ending in $tb1.
        string c1 = Regex.Match(w.Html, "name=\"([^\"]+\\$c1)\"[^>]*/><label[^>]*>" + feature + "<").Groups[1].Value;
        // A feature with no such label, such as "xx" or "无", ticks nothing. An unticked box isn't
        // posted, so the product ends up without that feature.
        if (c1 != "") { f[c1] = "on"; f[c1.Replace("$c1", "$tb1")] = "5"; }
        return f;
    }

    static string PostForm(Web w, string path, Dictionary<string, string> f, Dictionary<string, byte[]> files) => w.PostBack(path, null, f, files);

    // Opens ProductAdd, loads the class's attributes, then saves a product.
    static string AddProduct(Web w, string cls, string code, string attr, string name, string feature = "首页推荐", byte[] big = null)
    {
        // Loads the category's attribute boxes into w.Html so that Form can find them.
        w.Submit(Add, P + "btnsxlist", F("tb_lb", cls, "hd_txt", code));
        // The attribute value is "红" followed by the product name, which the view check looks for.
        return PostForm(w, Add, Form(w, attr, "红" + name, feature, "bnt_addpro", "x", "txt_name", name, "txt_no", "N" + name,
            "txtWPrice", "12.5", "txt_price", "3", "txt_instr", "简介", "FCKeditor1", "<p>详细</p>"), Files(big));
    }

    /// <summary>
    /// Takes the first checkbox value in the search result, or "" when nothing matches.
    /// </summary>
    static string Id(Web w, string name) =>
        Regex.Match(w.Submit(List, P + "Button1", F("txtKey", name)), "value='(\\d+)'").Groups[1].Value;

    static void Sql(string sql, params SqlParameter[] p) =>
        SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text, sql, p);

    [Fact]
    public void ProductIsAddedWithAttributesFeaturesAndPictureThenEditedViewedAndDeleted()
    {
        string a = U("属"), av = U("t"), cls = U("类"), n1 = U("品"), n2 = U("品");
        AddAttr(w, a, av);
        AddClass(w, cls, "", a);
        string code = Code(w, cls);
        Assert.Contains("产品添加成功", AddProduct(w, cls, code, a, n1, big: Gif));
        // n2 gets no feature, so it is left out of the home page XML checked below.
        Assert.Contains("产品添加成功", AddProduct(w, cls, code, a, n2, "xx"));
        // A second product with n1's name is refused.
        Assert.Contains("产品已经存在", AddProduct(w, cls, code, a, n1));
        Assert.Contains(n1, w.Get("/xml/IndexPro.xml"));
        Assert.Contains(n1, w.Get("/xml/index.xml"));
        Assert.DoesNotContain(n2, w.Html);

        string id = Id(w, n1);
        w.Get("/manage/Product/ProductView.aspx?ProID=" + id);
        Assert.Contains(a + ": 红" + n1, w.Html);
        // The feature was saved with the sort value 5 that Form set.
        Assert.Contains("首页推荐 排序:5", w.Html);
        string pic = Regex.Match(w.Html, "href=\"(/uploadfiles/ProBigPic/[^\"]+)\"").Groups[1].Value;
        // The served big picture must match the uploaded bytes.
        Assert.Equal(Gif, new HttpClient().GetByteArrayAsync(Web.Site + pic).Result);

        string edit = "/manage/Product/ProductEdit.aspx?proID=" + id;
        w.Get(edit);
        Assert.Contains("value=\"红" + n1 + "\"", w.Html);
        Assert.Contains("checked=\"checked\"", w.Html);
        // "无" matches no feature label, so the box is left unticked and the product drops out of
        // IndexPro.xml.
        var f = Form(w, a, "蓝", "无", "bnt_addpro", "x", "txt_name", n1 + "x", "txt_no", "N", "txtWPrice", "9", "txt_price", "1");
        Assert.Contains("产品修改成功", PostForm(w, edit, f, Files()));
        Assert.DoesNotContain(n1, w.Get("/xml/IndexPro.xml"));
        Assert.Contains(a + ": 蓝", w.Get("/manage/Product/ProductView.aspx?ProID=" + id));
        Assert.Contains("<td>" + n1 + "x</td><td>9.00</td><td>" + cls + "</td>", w.Get(List));

        w.Submit(List, P + "Button1", F("txtKey", n1));
        // Delete$0 is the grid's delete command for the first row, which is the only row after the
        // search by n1.
        PostForm(w, List, F("__EVENTTARGET", P + "Grid_Product", "__EVENTARGUMENT", "Delete$0", "txtKey", n1), new Dictionary<string, byte[]>());
        Assert.Equal("", Id(w, n1));
        // Deleting the product also removes its picture file.
        Assert.Equal(System.Net.HttpStatusCode.NotFound, new HttpClient().GetAsync(Web.Site + pic).Result.StatusCode);
        Sql("delete from db_product where apname=@n", new SqlParameter("@n", n2));
        DelClass(w, cls);
        Click(w, "/manage/pages/lbsx_list.aspx", a, "lbDel");
    }

    [Fact]
    public void ListSearchesFiltersPagesAndRunsBulkActions()
    {
        string key = U("批");
        // Twenty-one names, key00 to key20; only the first two have tz_index 1, and the rest have
        // 100000.
        for (int i = 0; i < 21; i++)
            Sql("insert into db_product(apname, apno, tz_index) values(@n, 'x', @t)", new SqlParameter("@n", key + i.ToString("00")), new SqlParameter("@t", i < 2 ? 1 : 100000));
        w.Submit(List, P + "Button1", F("txtKey", key));
        // key20 is on the first page and key00 is not, so the list fills two pages.
        Assert.Contains(key + "20<", w.Html);
        Assert.DoesNotContain(key + "00<", w.Html);
        // The postback target of the pager link whose text is 2.
        string page2 = Regex.Match(w.Html, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\"[^>]*>&nbsp;2&nbsp;").Groups[1].Value;
        PostForm(w, List, F("__EVENTTARGET", page2, "txtKey", key), new Dictionary<string, byte[]>());
        Assert.Contains(key + "00<", w.Html);

        // The feature filter lists key01, which has tz_index 1, and not key02, which has 100000.
        w.Submit(List, null, F("DropDownList1", "index"));
        Assert.Contains(key + "01<", w.Html);
        Assert.DoesNotContain(key + "02<", w.Html);

        string ids = string.Join(",", Id(w, key + "00"), Id(w, key + "01"));
        // chkOne carries both ids joined by a comma; locking them keeps them out of IndexPro.xml.
        Assert.Contains("操作成功", w.Submit(List, P + "btnNoIndex", F("ddlFunc", "lock", "chkOne", ids)));
        Assert.DoesNotContain(key, w.Get("/xml/IndexPro.xml"));
        w.Submit(List, P + "btnNoIndex", F("ddlFunc", "del", "chkOne", ids));
        Assert.Equal("", Id(w, key + "01"));
        Sql("delete from db_product where apname like @k", new SqlParameter("@k", key + "%"));
    }

    [Fact]
    public void CommentsAreApprovedAndDeleted()
    {
        string c = U("评");
        // Two comments on object 1; their ids are read from the checkboxes placed in front of
        // their text.
        Sql("insert into web_commentProduct(content, userName, objId) values(@c, 'u', 1), (@d, 'u', 1)", new SqlParameter("@c", c + "a"), new SqlParameter("@d", c + "b"));
        var ids = Regex.Matches(w.Get(Com), "value='(\\d+)' /> " + c);
        Assert.Contains(c + "a | u", w.Html);
        string chk = ids[0].Groups[1].Value + "," + ids[1].Groups[1].Value;
        // Approving shows an alert, and the list then marks the comment as approved.
        Assert.Contains("alert('", w.Submit(Com, P + "btnStateOpen", F("chkOne", chk)));
        Assert.Matches(c + "b \\| u \\|\\s*<a[^>]*>1</a>[^<]*已审核", w.Get(Com));
        w.Submit(Com, P + "btnDel", F("chkOne", chk));
        Assert.DoesNotContain(c, w.Get(Com));
    }

    [Fact]
    public void ActionsWithNothingTickedShowTheErrorAlert()
    {
        // With nothing ticked, the list answers with a parameter error and the comment delete
        // answers with a delete failure.
        Assert.Contains("alert('参数错误')", w.Submit(List, P + "btnNoIndex", F("ddlFunc", "lock")));
        Assert.Contains("alert('删除失败')", w.Submit(Com, P + "btnDel", F()));
        Assert.Contains("alert('参数错误')", w.Submit(Com, P + "btnStateStop", F()));
    }

    [Fact]
    public void CartSkipsAProductThatIsGone()
    {
        // The largest int id matches no product, and the cart answers with a redirect.
        w.Get("/manage/Product/Cart.aspx?Pid=2147483647");
        Assert.Equal(System.Net.HttpStatusCode.Found, w.Status);
    }
}
