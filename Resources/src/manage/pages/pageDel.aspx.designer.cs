public partial class manage_pages_pageDel
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
