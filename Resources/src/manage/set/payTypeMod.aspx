<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="payTypeMod.aspx.cs" Inherits="manage_set_payTypeMod" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>名称</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
        <tr><td>商家账号</td><td><asp:TextBox ID="txtAccount" runat="server" /></td></tr>
        <tr><td>密钥</td><td><asp:TextBox ID="txtKey" runat="server" /></td></tr>
        <tr><td>手续费</td><td><asp:TextBox ID="txtCommission" runat="server" Text="0" /></td></tr>
        <tr><td>代码</td><td><asp:TextBox ID="txtCode" runat="server" /></td></tr>
        <tr><td>启用</td><td><asp:CheckBox ID="chkUse" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
