<%@ Page Language="C#" AutoEventWireup="true" CodeFile="test.aspx.cs" Inherits="manage_Product_test" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>test</title></head>
<body>
    <form id="form1" runat="server">
    用户名: <asp:Label ID="lblUsername" runat="server" /><br />
    喜欢的颜色: <asp:Label ID="lblFavoriteColor" runat="server" />
    <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
        <asp:ListItem>红</asp:ListItem><asp:ListItem>绿</asp:ListItem><asp:ListItem>蓝</asp:ListItem>
    </asp:DropDownList>
    </form>
</body>
</html>
