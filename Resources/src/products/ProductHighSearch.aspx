<%@ Page Language="C#" %>
<%@ Register Src="~/cn/pubControl/xslProductHighSch.ascx" TagName="xslProductHighSch" TagPrefix="uc1" %>
<uc1:xslProductHighSch ID="xslProductHighSch1" runat="server" _xslName="proHighSch" />
