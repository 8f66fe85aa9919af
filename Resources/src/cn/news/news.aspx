<%@ Page Language="C#" %>
<%@ Register Src="~/cn/pubControl/xslNewsSet.ascx" TagName="xslNewsSet" TagPrefix="uc1" %>
<uc1:xslNewsSet ID="xslNewsSet1" runat="server" _xslName="news" />
