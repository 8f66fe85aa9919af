/*
 * Drives the storefront product pages over HTTP against one shared class of thirteen products. The
 * nested Data fixture inserts those products straight into db_product once for the whole test
 * class and removes them again in Dispose. Tests build detail and cart URLs from d.Ids, and use
 * d.N as the prefix of every product name, so an assertion such as d.N + "05<" matches exactly one
 * product name followed by a tag. Each test reads pages through its own Web client w, while d.W is
 * the Web.Admin() client that builds the fixture. The Collection attribute keeps these tests from
 * running in parallel with other tests of the "product" collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Xunit;
using static ProductClassTests;

// Step 11 over HTTP: home page, product lists by class and feature, detail, search, the cart frame.
[Collection("product")]
public class FrontProductTests : IClassFixture<FrontProductTests.Data>
{
    // A class with 13 products n00..n12 (price 12.5, sorted by number); n00 and n01 are on the home page.
    public class Data : IDisposable
    {
        public readonly Web W = Web.Admin();
        /// <summary>
        /// Cls is the class name and N is the product-name prefix. Dispose finds the products again
        /// with N + "%", so N must stay unique to this fixture.
        /// </summary>
        public readonly string Cls = U("类"), N = U("前");
        public readonly string Code;
        public readonly string[] Ids = new string[13];

        public Data()
        {
            AddClass(W, Cls, "");
            // Code is read back after AddClass and written into every product's apbig, which is
            // what the bigId queries of the tests select on.
            Code = Code(W, Cls);
            // aorder = i gives the list order n00..n12. Only n00 and n01 get the small tz_index
            // values 1 and 2, and every other product gets 100000.
            for (int i = 0; i < 13; i++)
                Sql("insert into db_product(apname, apno, aprice, apbig, aorder, tz_index) values(@n, @no, 12.5, @c, @i, @t)",
                    new SqlParameter("@n", N + i.ToString("00")), new SqlParameter("@no", "NO" + i), new SqlParameter("@c", Code),
                    new SqlParameter("@i", i), new SqlParameter("@t", i < 2 ? i + 1 : 100000));
            // Ids are read back ordered by id, so Ids[i] is product n{i} only while the inserts
            // receive rising ids in loop order.
            var ds = SqlServerTask.SqlHelper.ExecuteDataSet(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
                "select id from db_product where apname like @n order by id", "t", new SqlParameter("@n", N + "%"));
            for (int i = 0; i < 13; i++) Ids[i] = ds.Tables[0].Rows[i][0].ToString();
        }

        public void Dispose()
        {
            // Products are deleted by name prefix before their class is removed.
            Sql("delete from db_product where apname like @n", new SqlParameter("@n", N + "%"));
            DelClass(W, Cls);
        }
    }

    readonly Data d;
    readonly Web w = new Web();
    public FrontProductTests(Data data) { d = data; }

    static void Sql(string sql, params SqlParameter[] p) =>
        SqlServerTask.SqlHelper.ExecuteNonQuery(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text, sql, p);

    [Fact]
    public void HomePageShowsTheIndexProductsAndAllProductsPageByClass()
    {
        // The admin client posts the list's btnNoIndex action with Ids[0] ticked before the home
        // page is read. After that, the assertions still expect n00 followed by n01, and no n02.
        d.W.Submit("/manage/Product/ProductList.aspx", P + "btnNoIndex", F("ddlFunc", "noLock", "chkOne", d.Ids[0]));
        w.Get("/en/index/index.aspx");
        Assert.Matches(d.N + "00<[\\s\\S]*" + d.N + "01<", w.Html);
        Assert.DoesNotContain(d.N + "02", w.Html);
        Assert.Contains("ProductList.aspx?bigId=" + d.Code + "\">" + d.Cls, w.Html);
        // The class page holds n00..n05 but not n06, so it shows the first six products in aorder.
        w.Get("/products/products.aspx?bigId=" + d.Code);
        Assert.Contains(d.N + "05<", w.Html);
        Assert.DoesNotContain(d.N + "06", w.Html);
    }

    /// <summary>
    /// With 13 products, page 1 of the class list shows n01 but not n12, and page 2 starts at n12.
    /// The typ=index list holds only the two home products, so n02 is absent.
    /// </summary>
    [Theory]
    [InlineData("bigId={0}", "01<", "12<")]
    [InlineData("bigId={0}&page=2", "12<", "01<")]
    [InlineData("typ=index", "01<", "02<")]
    public void ListsShowAClassOrFeaturePageByPage(string query, string shown, string hidden)
    {
        // string.Format fills {0} with the class code; the typ=index row has no placeholder and
        // passes through unchanged.
        w.Get("/products/ProductList.aspx?" + string.Format(query, d.Code));
        Assert.Contains(d.N + shown, w.Html);
        Assert.DoesNotContain(d.N + hidden, w.Html);
        Assert.Contains("/en/products/cartT.aspx?pid=", w.Html);
    }

    [Fact]
    public void DetailShowsThePriceAndTheNeighboursInItsClass()
    {
        // The neighbours are the products one step either side in aorder within the same class.
        // Each neighbour link shows the product name followed by its apno, and 12.5 is shown as
        // 12.50.
        w.Get("/products/ProductDetail.aspx?id=" + d.Ids[1]);
        Assert.Contains("<h1>" + d.N + "01</h1>", w.Html);
        Assert.Contains("市场价: ￥12.50", w.Html);
        Assert.Contains("上一个: <a href=\"ProductDetail.aspx?id=" + d.Ids[0] + "\">" + d.N + "00 NO0", w.Html);
        Assert.Contains("下一个: <a href=\"ProductDetail.aspx?id=" + d.Ids[2] + "\">" + d.N + "02 NO2", w.Html);
        // The first product has no previous link, and id 0 matches no product.
        Assert.DoesNotContain("上一个", w.Get("/products/ProductDetail.aspx?id=" + d.Ids[0]));
        Assert.Contains("没有此产品", w.Get("/products/ProductDetail.aspx?id=0"));
    }

    /// <summary>
    /// Key "0" becomes the keyword d.N + "0", which matches n00..n09, ten products, hence the total
    /// of 10. "无" matches nothing. With null, the form's own hint text is posted, and the page
    /// answers with its prompt for a keyword.
    /// </summary>
    [Theory]
    [InlineData("0", "总记录数: 10")]
    [InlineData("无", "没有找到")]
    [InlineData(null, "请输入搜索关键字")]
    public void SearchFindsByKeyword(string key, string shown)
    {
        // The advanced search page must post its form to ProductSearch.aspx; the test then posts
        // to that page directly.
        Assert.Contains("<form action=\"ProductSearch.aspx\" method=\"post\">", w.Get("/products/ProductHighSearch.aspx"));
        w.Submit("/products/ProductSearch.aspx", null, new Dictionary<string, string> { { "keyWords", key == null ? "请输入关键字" : d.N + key } });
        Assert.Contains(shown, w.Html);
    }

    /// <summary>
    /// The cart frame page takes the product id as pid and embeds Cart.aspx with the same id,
    /// passed as Pid.
    /// </summary>
    [Fact]
    public void CartPageFramesTheCartWithTheProduct() =>
        Assert.Contains("src=\"/manage/Product/Cart.aspx?Pid=" + d.Ids[3] + "\"", w.Get("/en/products/cartT.aspx?pid=" + d.Ids[3]));
}
