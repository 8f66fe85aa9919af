/*
 * Tests the admin pages for product categories, attributes and feature types over HTTP, signed in
 * as the administrator. Its static helpers are shared with ProductTests. F builds form fields
 * under the content placeholder prefix, Click finds a row's postback link after some text and
 * fires it, AddClass, AddAttr and DelClass drive the forms, Code reads a category's code from the
 * list, and HasColumn probes db_product for a column. Adding an attribute or feature type adds a
 * column to db_product and deleting it drops the column, so the tests check the schema as well as
 * the pages. Each test removes what it created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// Step 9 over HTTP: product categories (ProductNewClass, the picker, legacy ProductClass), attributes (lbsx_list,
// lbsxfn_list) and feature types (fwxmlist, FWXMAdd).
[Collection("product")]
public class ProductClassTests
{
    /// <summary>
    /// The name prefix that ASP.NET gives to controls inside the master page's ContentPlaceHolder1.
    /// </summary>
    internal const string P = "ctl00$ContentPlaceHolder1$";
    const string Cls = "/manage/Product/ProductNewClass.aspx", Sx = "/manage/pages/lbsx_list.aspx", Fn = "/manage/pages/lbsxfn_list.aspx?bh=",
        TzAdd = "/manage/Product/FWXMAdd.aspx", Tz = "/manage/pages/fwxmlist.aspx";
    readonly Web w = Web.Admin();

    /// <summary>
    /// The prefix plus eight hex digits of a new Guid, so names don't collide across runs.
    /// </summary>
    internal static string U(string p) => p + Guid.NewGuid().ToString("N").Substring(0, 8);

    // Form fields; names without "_" or "chk" at the start are the content page's controls.
    internal static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        // Keys such as __EVENTTARGET and chkOne are posted as given, and all others get the P
        // prefix. A repeated key keeps its last value.
        for (int i = 0; i < kv.Length; i += 2) d[kv[i].StartsWith("_") || kv[i].StartsWith("chk") ? kv[i] : P + kv[i]] = kv[i + 1];
        return d;
    }

    // Posts the page now in w.Html back, keeping its state (the second postback after one that opened a form).
    internal static string Back(Web w, string path, Dictionary<string, string> f) => w.PostBack(path, null, f);

    // Clicks the row link (lbEdit, lbDel, ...) that follows text on the page, posting kv too.
    internal static string Click(Web w, string path, string text, string link, params string[] kv)
    {
        // Loads the page, then takes the first __doPostBack target after the text whose name ends
        // in link. The quotes in the rendered call are encoded as &#39;.
        string t = Regex.Match(w.Get(path), Regex.Escape(text) + "[\\s\\S]*?__doPostBack\\(&#39;([^&]*" + link + ")&#39;").Groups[1].Value;
        Assert.NotEqual("", t);
        var f = F(kv);
        // Set after F so that the target is posted exactly as found.
        f["__EVENTTARGET"] = t;
        return w.Submit(path, null, f);
    }

    internal static bool HasColumn(string col)
    {
        // The select fails when any named column is missing, so a comma-separated list returns
        // true only if every column exists; any error reads as false.
        try { SqlServerTask.SqlHelper.ExecuteDataSet(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text, "select " + col + " from db_product", "t"); return true; }
        catch { return false; }
    }

    internal static string AddClass(Web w, string name, string parent, string attr = null)
    {
        // hd_txt is the parent code, with "" meaning the top level. rb1 saves without an attribute
        // and rb2 saves with the checkbox chosen below; the sort order is 9999.
        var f = F("txt_name", name, "txt_px", "9999", "hd_txt", parent, "sx", attr == null ? "rb1" : "rb2");
        if (attr != null)
        {
            // The attribute checkbox is found by its label, and its name and value are posted as a
            // ticked box.
            var m = Regex.Match(w.Get(Cls), "name=\"([^\"]+)\" value=\"(\\d+)\" /><label[^>]*>" + attr + "<");
            f[m.Groups[1].Value] = m.Groups[2].Value;
        }
        // An empty file is posted for the picture input.
        return w.Submit(Cls, P + "Button1", f, new Dictionary<string, byte[]> { { P + "fulimg1|x.gif", new byte[0] } });
    }

    /// <summary>
    /// The code is the cell that follows the name cell in the list.
    /// </summary>
    internal static string Code(Web w, string name) => Regex.Match(w.Get(Cls), name + "</td><td>(\\d+)<").Groups[1].Value;
    /// <summary>
    /// Matching on name + "&lt;/td&gt;" stops a longer name that starts with name from being
    /// picked.
    /// </summary>
    internal static string DelClass(Web w, string name) => Click(w, Cls, name + "</td>", "lbDel", "sx", "rb1");
    internal static string AddAttr(Web w, string name, string value) =>
        w.Submit(Sx, P + "Button1", F("txt_name", name, "txt_px", "1", "txt_value", value, "txt_bds", "\\w+", "txt_tsxx", "错"));

    [Fact]
    public void CategoriesAreAddedPickedEditedAndDeletedWithTheirAttributes()
    {
        string a = U("属"), av = U("t"), top = U("类"), sub = U("子");
        AddAttr(w, a, av);
        Assert.Contains("类别添加成功", AddClass(w, top, ""));
        string code = Code(w, top);
        Assert.Contains("类别添加成功", AddClass(w, sub, code, a));
        string subCode = Code(w, sub);
        // A child's code begins with its parent's three-digit code.
        Assert.Equal(code, subCode.Substring(0, 3));
        Assert.Contains("├─" + sub, w.Html);
        Assert.Contains("<class_bh>" + subCode + "</class_bh>", w.Get("/xml/proMenu.xml"));
        Assert.Contains(a, w.Get(Fn + subCode));
        // The picker offers each category with its name and code, plus the root with an empty
        // code.
        Assert.Contains("Set_KHMC_Value(&#39;" + sub + "&#39;,&#39;" + subCode + "&#39;)", w.Get("/manage/Product/ProductClasslist.aspx"));
        Assert.Contains("Set_KHMC_Value(&#39;根目录&#39;,&#39;&#39;)", w.Html);

        Click(w, Cls, sub + "</td>", "lbEdit", "sx", "rb1");
        Assert.Contains("value=\"编辑\"", w.Html);
        // Posts the edit form that the previous click opened, keeping its page state.
        Back(w, Cls, F("Button1", "编辑", "txt_name", sub + "x", "txt_px", "5", "sx", "rb1"));
        Assert.Contains("类别修改成功", w.Html);
        // The name and sort order change, while the code stays the same.
        Assert.Contains("├─" + sub + "x</td><td>" + subCode + "</td><td>5<", w.Html);
        Assert.Contains("全部属性", w.Get(Fn + subCode));

        // Deleting the parent also removes its child and the child's attribute link.
        Assert.Contains("类别删除成功", DelClass(w, top));
        Assert.DoesNotContain(sub, w.Html);
        Assert.DoesNotContain(a, w.Get(Fn + subCode));
        Click(w, Sx, a, "lbDel");
    }

    [Fact]
    public void CategoryIsRefusedWhenTooDeep()
    {
        string top = U("类");
        Assert.Contains("类别添加成功", AddClass(w, top, ""));
        // A code of three three-digit segments is already third level, so a child under it would
        // be a fourth and is refused.
        Assert.Contains("您只能添加3级类别", AddClass(w, U("深"), Code(w, top) + "001001"));
        Assert.Contains("类别删除成功", DelClass(w, top));
    }

    [Fact]
    public void AttributesAddColumnsAndAreEditedOrderedAndDeleted()
    {
        string a = U("属"), b = U("属"), av = U("t"), bv = U("t"), cls = U("类");
        Assert.Contains("添加成功", AddAttr(w, a, av));
        Assert.Contains("添加成功", AddAttr(w, b, bv));
        Assert.Contains("sx_" + bv, w.Html);
        // Each attribute adds a column named sx_ plus its value to db_product.
        Assert.True(HasColumn("sx_" + av + ", sx_" + bv));
        // A second attribute with a value already in use is refused.
        Assert.Contains("已经存在", AddAttr(w, U("属"), av));

        Click(w, Sx, a, "lbEdit");
        Back(w, Sx, F("Button1", "编辑", "txt_name", a + "x", "txt_px", "3", "txt_bds", "\\d+", "txt_tsxx", "数"));
        Assert.Contains("修改成功", w.Html);
        Assert.Contains(a + "x</td><td>sx_" + av + "</td><td>3</td>", w.Html);

        AddClass(w, cls, "", b);
        string fn = Fn + Code(w, cls);
        // fn is the category's own attribute list, where the link's sort order is edited
        // separately.
        Click(w, fn, b, "lbEdit");
        Back(w, fn, F("Button1", "编辑", "txt_px", "7"));
        Assert.Contains(b + "</td><td>7</td>", w.Html);
        Assert.Contains("删除成功", Click(w, fn, b, "lbDel"));
        Assert.DoesNotContain(b, w.Html);
        DelClass(w, cls);

        Assert.Contains("删除成功", Click(w, Sx, a + "x", "lbDel"));
        Click(w, Sx, b, "lbDel");
        Assert.DoesNotContain(b, w.Html);
        // Deleting both attributes drops both columns.
        Assert.False(HasColumn("sx_" + av) || HasColumn("sx_" + bv));
    }

    [Fact]
    public void FeatureTypesAddColumnsAndAreRenamedAndDeleted()
    {
        // "f" plus seven hex digits, eight characters in all.
        string a = U("特"), av = U("f").Substring(0, 8);
        Assert.Contains("操作成功", w.Submit(TzAdd, P + "bnt_addpro", F("txt_name", a, "txt_value", av)));
        // Another name with the same value is refused.
        Assert.Contains("此特别证已经存在", w.Submit(TzAdd, P + "bnt_addpro", F("txt_name", U("特"), "txt_value", av)));
        Assert.True(HasColumn("tz_" + av));
        // The id comes from the edit link that follows the name in the list.
        string id = Regex.Match(w.Get(Tz), a + "[\\s\\S]*?FWXMAdd.aspx\\?id=(\\d+)").Groups[1].Value;
        // Renaming posts only the name, and the value stays as listed.
        Assert.Contains("操作成功", w.Submit(TzAdd + "?id=" + id, P + "bnt_addpro", F("txt_name", a + "x")));
        Assert.Contains(a + "x</td><td>" + av, w.Get(Tz));

        Click(w, Tz, a + "x", "lbDel");
        Assert.DoesNotContain(a + "x", w.Html);
        // Deleting the feature type drops its tz_ column.
        Assert.False(HasColumn("tz_" + av));
    }

    [Fact]
    public void LegacyClassPageListsAndOpensAClass()
    {
        string n = U("旧");
        // The legacy table is seeded directly, and the row is deleted at the end.
        SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
            "insert into db_productclass(aClsname, aUrl, aCid) values(@n, 'http://x', -1)", new System.Data.SqlClient.SqlParameter("@n", n));
        Click(w, "/manage/Product/ProductClass.aspx", n, "lbOpen");
        Assert.Contains("value=\"" + n + "\"", w.Html);
        Assert.Contains("value=\"http://x\"", w.Html);
        SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
            "delete from db_productclass where aClsname=@n", new System.Data.SqlClient.SqlParameter("@n", n));
    }

    [Fact]
    public void LegacyClassDeleteConfirmKeepsAQuoteInTheName()
    {
        string n = U("O'旧");
        SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
            "insert into db_productclass(aClsname, aUrl, aCid) values(@n, '', -1)", new System.Data.SqlClient.SqlParameter("@n", n));
        Assert.Contains(n.Replace("'", "\\u0027"), w.Get("/manage/Product/ProductClass.aspx"));
        SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
            "delete from db_productclass where aClsname=@n", new System.Data.SqlClient.SqlParameter("@n", n));
    }
}
