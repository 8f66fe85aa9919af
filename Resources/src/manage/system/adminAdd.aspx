<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="adminAdd.aspx.cs" Inherits="manage_system_adminAdd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>用户名</td><td><asp:TextBox ID="txtAdminName" runat="server" /></td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="txtAdminPass" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
