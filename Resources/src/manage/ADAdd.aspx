<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="ADAdd.aspx.cs" Inherits="manage_ADAdd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>首页广告</p>
    <asp:TextBox ID="content" runat="server" TextMode="MultiLine" Rows="12" Columns="80" />
    <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
</asp:Content>
