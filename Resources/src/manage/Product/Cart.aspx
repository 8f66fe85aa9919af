<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Cart.aspx.cs" Inherits="manage_Product_Cart" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>我的购物车</title></head>
<body>
    <form id="form1" runat="server">
    <asp:Repeater ID="Repeater1" runat="server">
        <HeaderTemplate><table><tr><th>产品名称</th><th>单价</th><th>数量</th><th></th></tr></HeaderTemplate>
        <ItemTemplate><tr><td><%# Eval("aPname") %></td><td><%# Eval("aPrice") %></td>
            <td><asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("aQuantity") %>' Columns="4" /></td>
            <td><asp:LinkButton ID="linkdel" runat="server" CommandArgument='<%# Eval("aProductID") %>' OnClick="Remove_Click">删除</asp:LinkButton></td></tr></ItemTemplate>
        <FooterTemplate><tr><td colspan="4">合计: <asp:Label ID="lbl_sumprice" runat="server" /> <a href="Login.aspx">去结算</a></td></tr></table></FooterTemplate>
    </asp:Repeater>
    <asp:Button ID="Editnum" runat="server" Text="修改数量" OnClick="Editnum_Click" />
    <asp:Button ID="DelCart" runat="server" Text="清空购物车" OnClick="DelCart_Click" />
    </form>
</body>
</html>
