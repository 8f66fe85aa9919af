/*
 * User control for one product: it renders the detail through the host-chosen XSL with links to
 * the previous and next product, and it stores posted comments. The id from the query string
 * drives every step. It is the comment target, the key of the catalog lookup that fills mdl.aPBig,
 * the key of the detail reader, and part of mdl for the prev/next queries, which receive mdl with
 * ID and aPBig set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;


public partial class cn_pubControl_xslProductDtail : System.Web.UI.UserControl
{
    public string _xslName { set { xslName = value; } }

    private string xslName = "";
    private Bll.Productlist bll = new Bll.Productlist();
    private Bll.function func = new Bll.function();
    private Model.Db_Product mdl = new Model.Db_Product();
    private int id = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an id query value, id stays 0; an empty or non-numeric value throws.
        if (Parent.Page.Request.QueryString["id"] != null) id = int.Parse(Parent.Page.Request.QueryString["id"]);
        // A comment post is saved to web_commentProduct for this id, and the control renders
        // nothing.
        if (Request.Form["content"] != null)
        {
            function.commentAdd(id, "web_commentProduct");
            return;
        }
        mdl.ID = id;
        // getCatalogId must return at least one value that parses as an int; it becomes aPBig for
        // the prev/next lookups.
        mdl.aPBig = int.Parse(bll.getCatalogId(id)[0].ToString());
        XmlReader xmlreader = bll.getXmlDetail(id);

        XsltArgumentList xsltArgList = new XsltArgumentList();
        xsltArgList.AddParam("cartBtn", "", Resources.front.cartGoBtn);
        xsltArgList.AddParam("cartView", "", Resources.front.memP_cart);
        xsltArgList.AddParam("back", "", Resources.front.backTxt);
        xsltArgList.AddParam("id", "", id);
        // ProductPrevId is called again for each field read. Columns 0, 1 and 2 of its first row
        // feed prevId, prevName and prevNo.
        if (bll.ProductPrevId(mdl).Rows.Count > 0)
        {
            xsltArgList.AddParam("prevId", "", bll.ProductPrevId(mdl).Rows[0][0].ToString());
            xsltArgList.AddParam("prevName", "", bll.ProductPrevId(mdl).Rows[0][1].ToString());
            xsltArgList.AddParam("prevNo", "", bll.ProductPrevId(mdl).Rows[0][2].ToString());
        }
        else
        {
            // Without a previous product the XSLT still gets all three parameters: id 0 and empty
            // texts.
            xsltArgList.AddParam("prevId", "", 0);
            xsltArgList.AddParam("prevName", "", "");
            xsltArgList.AddParam("prevNo", "", "");
        }
        // The next product uses the same scheme, with the same defaults when no row comes back.
        if (bll.ProductNextId(mdl).Rows.Count > 0)
        {
            xsltArgList.AddParam("nextId", "", bll.ProductNextId(mdl).Rows[0][0].ToString());
            xsltArgList.AddParam("nextName", "", bll.ProductNextId(mdl).Rows[0][1].ToString());
            xsltArgList.AddParam("nextNo", "", bll.ProductNextId(mdl).Rows[0][2].ToString());
        }
        else
        {
            xsltArgList.AddParam("nextId", "", 0);
            xsltArgList.AddParam("nextName", "", "");
            xsltArgList.AddParam("nextNo", "", "");
        }

        xsltArgList.AddParam("schTitle", "", Resources.front.pro_schTitle);
        xsltArgList.AddParam("schInput", "", Resources.front.pro_schInput);
        xsltArgList.AddParam("schBtn", "", Resources.front.pro_schBtn);
        xsltArgList.AddParam("highSchTxt", "", Resources.front.pro_highSchTxt);
        xsltArgList.AddParam("relatePro", "", Resources.front.relateProduct);
        xsltArgList.AddParam("nav_home", "", Resources.front.nav_home);
        xsltArgList.AddParam("no", "", Resources.front.pro_no);
        xsltArgList.AddParam("name", "", Resources.front.pro_name);
        xsltArgList.AddParam("price", "", Resources.front.pro_price);
        xsltArgList.AddParam("wprice", "", Resources.front.pro_wPrice);
        xsltArgList.AddParam("typ", "", Resources.front.pro_typ);
        xsltArgList.AddParam("property", "", Resources.front.pro_property);
        xsltArgList.AddParam("content", "", Resources.front.pro_content);
        xsltArgList.AddParam("video", "", Resources.front.pro_video);
        //product
        xsltArgList.AddParam("countNum", "", Resources.front.pro_countNum);
        xsltArgList.AddParam("word", "", Resources.front.pro_word);
        xsltArgList.AddParam("wordDown", "", Resources.front.pro_wordDown);
        xsltArgList.AddParam("ProAll", "", Resources.front.proAll);
        // xslPrm_public, xslComment and xslExchangeRate add parameters to the same list, so their
        // names must differ from those above, because duplicates throw.
        xslParam xsltArg = new xslParam();
        xsltArg.xslPrm_public(xsltArgList);
        xsltArg.xslComment(xsltArgList);
        xsltArg.xslExchangeRate(xsltArgList);
        // tbName matches the table that comment posts are saved to above.
        xsltArgList.AddParam("tbName", "", "web_commentProduct");
        func.outPutHtml(xmlreader, Server.MapPath(func.xslPath + xslName + ".xsl"), xsltArgList);
        xmlreader.Close();

    }
}
