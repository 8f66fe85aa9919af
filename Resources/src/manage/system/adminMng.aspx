<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="adminMng.aspx.cs" Inherits="manage_system_adminMng" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>编号 用户名</HeaderTemplate>
        <ItemTemplate><%# Eval("id") %> <a href="../set/adminMod.aspx?id=<%# Eval("id") %>"><%# Eval("adminName") %></a></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
