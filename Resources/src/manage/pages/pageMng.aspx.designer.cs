public partial class manage_pages_pageMng
{
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.DataList DataList1;
    protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
}
