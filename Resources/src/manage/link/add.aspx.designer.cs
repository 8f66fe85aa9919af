public partial class manage_link_add
{
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.Literal Literal3;
    protected global::System.Web.UI.WebControls.DropDownList ddlPid;
    protected global::System.Web.UI.WebControls.Literal Literal5;
    protected global::System.Web.UI.WebControls.Literal Literal6;
    protected global::System.Web.UI.WebControls.Literal Literal7;
    protected global::System.Web.UI.WebControls.Literal Literal2;
    protected global::System.Web.UI.WebControls.Literal Literal34;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile File1;
    protected global::System.Web.UI.WebControls.Literal Literal35;
    protected global::System.Web.UI.WebControls.Literal Literal36;
    protected global::System.Web.UI.WebControls.TextBox txtWidth;
    protected global::System.Web.UI.WebControls.Literal Literal37;
    protected global::System.Web.UI.WebControls.TextBox txtHeight;
    protected global::System.Web.UI.WebControls.Literal Literal4;
    protected global::System.Web.UI.WebControls.Literal Literal33;
    protected global::System.Web.UI.WebControls.TextBox txtText;
    protected global::System.Web.UI.WebControls.Literal Literal8;
    protected global::System.Web.UI.WebControls.TextBox txtLink;
    protected global::System.Web.UI.WebControls.Literal Literal9;
    protected global::System.Web.UI.WebControls.Literal Literal10;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.Literal Literal12;
    protected global::System.Web.UI.WebControls.TextBox txtSort;
    protected global::System.Web.UI.WebControls.Literal Literal13;
    protected global::System.Web.UI.WebControls.Button Button1;
}
