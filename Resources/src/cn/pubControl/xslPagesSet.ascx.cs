/*
 * User control that renders one content page through the XSL file named by the host page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;
using System.Data.SqlClient;

public partial class cn_pubControl_xslPagesSet : System.Web.UI.UserControl
{
    public string _xslName { set { xslName = value; } }
    public int _pId { set { pId = value; } }
    public int _id { set { id = value; } }

    private string xslName = "";
    private int pId = 0;
    /// <summary>
    /// The page shown when the query has no id. A host page can change it through _id, but an id
    /// query value always wins.
    /// </summary>
    private int id = 7;

    private Bll.contentPage bll = new Bll.contentPage();
    private Bll.function func = new Bll.function();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only a missing id is skipped; an empty or non-numeric value makes int.Parse throw.
        if (Parent.Page.Request.QueryString["id"] != null) id = int.Parse(Parent.Page.Request.QueryString["id"]);
        XmlReader xmlreader = bll.getXmlContent(id);

        XsltArgumentList xsltArgList = new XsltArgumentList();
        // pId only reaches the XSLT, and it changes only through _pId.
        xsltArgList.AddParam("pId", "", pId);
        xsltArgList.AddParam("nav_home", "", Resources.front.nav_home);
        xsltArgList.AddParam("nav_aboutUs", "", Resources.front.pages_aboutUs);
        xslParam xsltArg = new xslParam();
        xsltArg.xslPrm_public(xsltArgList);

        func.outPutHtml(xmlreader, Server.MapPath(func.xslPath + xslName + ".xsl"), xsltArgList);

        xmlreader.Close();
    }
}
