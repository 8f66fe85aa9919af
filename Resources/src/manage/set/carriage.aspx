<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="carriage.aspx.cs" Inherits="manage_set_carriage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>编号 地区 运费 备注</HeaderTemplate>
        <ItemTemplate><%# Eval("id") %> <a href="carriageMod.aspx?id=<%# Eval("id") %>"><%# Eval("area") %></a> <%# Eval("money") %> <%# Eval("remark") %></ItemTemplate>
    </asp:DataList>
    <table>
        <tr><td>地区</td><td><asp:TextBox ID="txtArea" runat="server" /></td></tr>
        <tr><td>运费</td><td><asp:TextBox ID="txtMoney" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:TextBox ID="txtRemark" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
