<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="newsMng.aspx.cs" Inherits="manage_news_newsMng" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>分类 <asp:DropDownList ID="ddlMid" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMid_SelectedIndexChanged" /></p>
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>标题 发布 推荐 首页 时间 阅读</HeaderTemplate>
        <ItemTemplate><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' />
            <a href="newsMod.aspx?id=<%# Eval("id") %>"><%# Eval("title") %></a>
            <%# (bool)Eval("state") ? "是" : "否" %> <%# (bool)Eval("isRecommend") ? "是" : "否" %> <%# (bool)Eval("isIndex") ? "是" : "否" %>
            <%# Eval("addTime") %> <%# Eval("countNum") %></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
    <asp:Button ID="btnStateOpen" runat="server" Text="发布" OnClick="btnStateOpen_Click" />
    <asp:Button ID="btnStateStop" runat="server" Text="停止" OnClick="btnStateStop_Click" />
    <asp:Button ID="btnRmdOpen" runat="server" Text="推荐" OnClick="btnRmdOpen_Click" />
    <asp:Button ID="btnRmdStop" runat="server" Text="取消推荐" OnClick="btnRmdStop_Click" />
    <asp:Button ID="btnIndexOpen" runat="server" Text="首页显示" OnClick="btnIndexOpen_Click" />
    <asp:Button ID="btnIndexStop" runat="server" Text="首页不显示" OnClick="btnIndexStop_Click" />
</asp:Content>
