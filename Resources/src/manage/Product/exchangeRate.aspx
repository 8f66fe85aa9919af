<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="exchangeRate.aspx.cs" Inherits="manage_Product_exchangeRate" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    默认币种 <asp:Label ID="lblDft" runat="server" />
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>编号 币种 汇率 符号 默认</HeaderTemplate>
        <ItemTemplate><%# Eval("id") %> <a href="exchangeRateMod.aspx?id=<%# Eval("id") %>"><%# Eval("currency") %></a> <%# Eval("rate") %> <%# Eval("sign") %> <%# (bool)Eval("isDefault") ? "是" : "否" %></ItemTemplate>
    </asp:DataList>
    <table>
        <tr><td>币种</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
        <tr><td>汇率</td><td><asp:TextBox ID="txtRate" runat="server" /></td></tr>
        <tr><td>符号</td><td><asp:TextBox ID="txtSign" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
