<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="fwxmlist.aspx.cs" Inherits="manage_pages_fwxmlist" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a href="../Product/FWXMAdd.aspx">添加特性分类</a>
    <asp:Repeater ID="DataList1" runat="server">
        <HeaderTemplate><table><tr><th>编号</th><th>名称</th><th>值</th><th>操作</th></tr></HeaderTemplate>
        <ItemTemplate><tr><td><%# Eval("id") %></td><td><%# Eval("name") %></td><td><%# Eval("value") %></td>
            <td><a href="../Product/FWXMAdd.aspx?id=<%# Eval("id") %>">修改</a>
            <asp:LinkButton ID="lbDel" runat="server" OnCommand="del" CommandArgument='<%# Eval("id") %>' OnClientClick="return confirm('确定删除吗')">删除</asp:LinkButton></td></tr></ItemTemplate>
        <FooterTemplate></table></FooterTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
</asp:Content>
