<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="catalogMod.aspx.cs" Inherits="manage_memPerson_catalogMod" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><a href="catalog.aspx">会员级别</a></p>
    <table>
        <tr><td>级别名称</td><td><asp:TextBox ID="txtName" runat="server" />*</td></tr>
        <tr><td>排序</td><td><asp:TextBox ID="txtOrder" runat="server" /></td></tr>
        <tr><td>折扣率</td><td><asp:TextBox ID="txtRate" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:TextBox ID="txtRemark" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
