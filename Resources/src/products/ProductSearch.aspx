<%@ Page Language="C#" %>
<%@ Register Src="~/cn/pubControl/xslProductSch.ascx" TagName="xslProductSch" TagPrefix="uc1" %>
<uc1:xslProductSch ID="xslProductSch1" runat="server" _xslName="proSch" />
