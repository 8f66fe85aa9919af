<%@ Page Language="C#" %>
<%@ Register Src="~/cn/pubControl/xslProductDtail.ascx" TagName="xslProductDtail" TagPrefix="uc1" %>
<uc1:xslProductDtail ID="xslProductDtail1" runat="server" _xslName="proDetail" />
