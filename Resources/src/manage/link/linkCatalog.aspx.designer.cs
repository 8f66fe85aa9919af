public partial class manage_link_linkCatalog
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lft;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.TextBox txtPName;
    protected global::System.Web.UI.WebControls.Button btnDel;
    protected global::System.Web.UI.WebControls.Literal Literal2;
    protected global::System.Web.UI.WebControls.Literal Literal3;
    protected global::System.Web.UI.WebControls.TextBox txtAdd;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Literal Literal4;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOth;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAddErr;
    protected global::System.Web.UI.WebControls.Literal Literal5;
    protected global::System.Web.UI.WebControls.Literal Literal6;
    protected global::System.Web.UI.WebControls.TextBox txtMod;
    protected global::System.Web.UI.WebControls.Button btnMod;
    protected global::System.Web.UI.WebControls.Literal Literal7;
    protected global::System.Web.UI.WebControls.Literal Literal8;
    protected global::System.Web.UI.WebControls.TextBox txtRemarkMod;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divModErr;
}
