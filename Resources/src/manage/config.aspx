<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="config.aspx.cs" Inherits="manage_config" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>标题前缀</td><td><asp:TextBox ID="txtTitleBegin" runat="server" /></td></tr>
        <tr><td>标题后缀</td><td><asp:TextBox ID="txtTitleEnd" runat="server" /></td></tr>
        <tr><td>默认标题</td><td><asp:TextBox ID="txtTitleD" runat="server" /></td></tr>
        <tr><td>默认关键字</td><td><asp:TextBox ID="txtKeyD" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>默认描述</td><td><asp:TextBox ID="txtDesD" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>产品小图宽高</td><td><asp:TextBox ID="txtPsW" runat="server" /> x <asp:TextBox ID="txtPsH" runat="server" /></td></tr>
        <tr><td>产品大图宽高</td><td><asp:TextBox ID="txtPbW" runat="server" /> x <asp:TextBox ID="txtPbH" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
