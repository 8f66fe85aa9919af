<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="newsComment.aspx.cs" Inherits="manage_news_newsComment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>内容 用户 新闻 IP 评分 时间 审核</HeaderTemplate>
        <ItemTemplate><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' />
            <%# Eval("content") %> <%# Eval("userName") %> <a href="../../cn/news/news.aspx?id=<%# Eval("objId") %>"><%# Eval("objId") %></a>
            <%# Eval("ip") %> <%# Eval("star") %> <%# Eval("addTime") %> <%# (bool)Eval("state") ? "已审核" : "未审核" %></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
    <asp:Button ID="btnStateOpen" runat="server" Text="审核通过" OnClick="btnStateOpen_Click" />
    <asp:Button ID="btnStateStop" runat="server" Text="取消审核" OnClick="btnStateStop_Click" />
</asp:Content>
