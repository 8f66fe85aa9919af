<%@ Page Language="C#" %>
<%@ Register Src="~/cn/pubControl/xslProduct.ascx" TagName="xslProduct" TagPrefix="uc1" %>
<uc1:xslProduct ID="xslProduct1" runat="server" _xslName="proList" />
