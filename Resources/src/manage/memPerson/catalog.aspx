<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="catalog.aspx.cs" Inherits="manage_memPerson_catalog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>级别名称 排序 折扣率 备注</HeaderTemplate>
        <ItemTemplate><a href="catalogMod.aspx?id=<%# Eval("id") %>"><%# Eval("levelName") %></a> <%# Eval("levelOrder") %> <%# Eval("rate") %> <%# Eval("remark") %></ItemTemplate>
    </asp:DataList>
    <table>
        <tr><td>级别名称</td><td><asp:TextBox ID="txtName" runat="server" />*</td></tr>
        <tr><td>排序</td><td><asp:TextBox ID="txtOrder" runat="server" /></td></tr>
        <tr><td>折扣率</td><td><asp:TextBox ID="txtRate" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:TextBox ID="txtRemark" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
