<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="mng.aspx.cs" Inherits="manage_link_mng" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataList ID="DataList1" runat="server">
        <HeaderTemplate>类型 预览 链接 排序 备注 添加时间 状态</HeaderTemplate>
        <ItemTemplate><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' /> <%# getTyp(Eval("type").ToString()) %>
            <%# getCnt(Eval("type").ToString(), Server.HtmlEncode(Eval("text").ToString()), Eval("filePth").ToString()) %>
            <%# Server.HtmlEncode(Eval("link").ToString()) %> <%# Eval("sort") %> <%# Server.HtmlEncode(Eval("remark").ToString()) %>
            <%# Eval("addTime") %> <%# webFun.boolToString((bool)Eval("state")) %> <a href='mod.aspx?id=<%# Eval("id") %>'>修改</a></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="btnDel" runat="server" Text="删除选中" OnClick="btnDel_Click" />
    <asp:Button ID="btnStateOpen" runat="server" Text="启用" OnClick="btnStateOpen_Click" />
    <asp:Button ID="btnStateStop" runat="server" Text="停用" OnClick="btnStateStop_Click" />
</asp:Content>
