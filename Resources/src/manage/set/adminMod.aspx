<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="adminMod.aspx.cs" Inherits="manage_set_adminMod" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>用户名</td><td><asp:TextBox ID="txtAdminName" runat="server" /></td></tr>
        <tr><td>新密码</td><td><asp:TextBox ID="txtAdminPass" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
