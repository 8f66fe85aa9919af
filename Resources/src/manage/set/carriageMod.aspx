<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="carriageMod.aspx.cs" Inherits="manage_set_carriageMod" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>地区</td><td><asp:TextBox ID="txtArea" runat="server" /></td></tr>
        <tr><td>运费</td><td><asp:TextBox ID="txtMoney" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:TextBox ID="txtRemark" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
