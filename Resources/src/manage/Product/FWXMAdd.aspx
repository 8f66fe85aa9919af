<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="FWXMAdd.aspx.cs" Inherits="manage_Product_FWXMAdd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>名称</td><td><asp:TextBox ID="txt_name" runat="server" /></td></tr>
        <tr><td>值(字母数字)</td><td><asp:TextBox ID="txt_value" runat="server" MaxLength="10" /></td></tr>
        <tr><td></td><td><asp:Button ID="bnt_addpro" runat="server" Text="添加" OnClick="bnt_addpro_Click" /> <a href="../pages/fwxmlist.aspx">返回</a></td></tr>
    </table>
</asp:Content>
