<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="exchangeRateMod.aspx.cs" Inherits="manage_Product_exchangeRateMod" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>币种</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
        <tr><td>汇率</td><td><asp:TextBox ID="txtRate" runat="server" /></td></tr>
        <tr><td>符号</td><td><asp:TextBox ID="txtSign" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
