<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="mng.aspx.cs" Inherits="manage_memPerson_mng" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><a href="add.aspx">添加会员</a> <a href="catalog.aspx">会员级别</a></p>
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>邮箱 昵称 姓名 性别 会员级别 审核 推荐 开始时间 到期时间 注册时间</HeaderTemplate>
        <ItemTemplate><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' />
            <a href="mod.aspx?id=<%# Eval("id") %>"><%# Eval("email") %></a> <%# Eval("nickName") %> <%# Eval("trueName") %> <%# Eval("sex") %> <%# Eval("memLevel") %>
            <%# (bool)Eval("isChk") ? "已审核" : "未审核" %> <%# (bool)Eval("isRecommend") ? "推荐" : "不推荐" %>
            <%# Eval("startTime") %> <%# Eval("endTime") %> <%# Eval("addTime") %></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" OnClientClick="return confirm('确定删除选中的会员吗？')" />
    <asp:Button ID="btnStateOpen" runat="server" Text="审核通过" OnClick="btnStateOpen_Click" />
    <asp:Button ID="btnStateStop" runat="server" Text="取消审核" OnClick="btnStateStop_Click" />
    <asp:Button ID="btnRmdOpen" runat="server" Text="推荐" OnClick="btnRmdOpen_Click" />
    <asp:Button ID="btnRmdStop" runat="server" Text="取消推荐" OnClick="btnRmdStop_Click" />
</asp:Content>
