<%@ Page Language="C#" AutoEventWireup="true" CodeFile="pages.aspx.cs" Inherits="cn_pages_pages" %>
<%@ Register Src="~/cn/pubControl/xslPagesSet.ascx" TagName="xslPagesSet" TagPrefix="uc1" %>
<uc1:xslPagesSet ID="xslPagesSet1" runat="server" _xslName="pages" />
