public partial class manage_link_mng
{
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.DataList DataList1;
    protected global::System.Web.UI.WebControls.Button btnDel;
    protected global::System.Web.UI.WebControls.Button btnStateOpen;
    protected global::System.Web.UI.WebControls.Button btnStateStop;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
