<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="pageMng.aspx.cs" Inherits="manage_pages_pageMng" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>标题 摘要 时间 操作</HeaderTemplate>
        <ItemTemplate><%# Eval("title") %> <%# Eval("summary") %> <%# Eval("addTime") %>
            <a href="pageMod.aspx?id=<%# Eval("id") %>">修改</a> <asp:LinkButton ID="lbDel" runat="server" PostBackUrl='<%# "pageDel.aspx?id=" + Eval("id") %>'>删除</asp:LinkButton></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
