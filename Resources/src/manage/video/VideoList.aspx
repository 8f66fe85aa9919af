<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="VideoList.aspx.cs" Inherits="manage_video_VideoList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    分类 <asp:DropDownList ID="ddlMid" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMid_SelectedIndexChanged" />
    <asp:DataList ID="DataList1" runat="server" DataKeyField="id" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
        <HeaderTemplate>编号 方式 地址 文件 说明</HeaderTemplate>
        <ItemTemplate><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' /> <%# Eval("id") %> <%# Eval("type") %>
            <%# Server.HtmlEncode(Eval("video_url").ToString()) %> <%# Eval("video_file") %> <%# Server.HtmlEncode(Eval("video_detail").ToString()) %>
            <asp:LinkButton ID="lkbDel" runat="server" CommandName="delete" Text="删除" /></ItemTemplate>
    </asp:DataList>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" />
</asp:Content>
