<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="ProductView.aspx.cs" Inherits="manage_Product_ProductView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>名称</td><td><asp:Label ID="lbl_pname" runat="server" /></td></tr>
        <tr><td>编号</td><td><asp:Label ID="lbl_no" runat="server" /></td></tr>
        <tr><td>价格</td><td><asp:Label ID="lbl_price" runat="server" /></td></tr>
        <tr><td>类别</td><td><asp:Label ID="lbl_big" runat="server" /></td></tr>
        <tr><td>属性</td><td><asp:Repeater ID="rptlist" runat="server"><ItemTemplate><div><%# Eval("lbsx_name") %>: <%# Value_Bind(Eval("lbsx_value").ToString()) %></div></ItemTemplate></asp:Repeater></td></tr>
        <tr><td>特性</td><td><asp:Repeater ID="rpt1" runat="server"><ItemTemplate><%# Check_Bind(Eval("value").ToString(), Eval("name").ToString()) %></ItemTemplate></asp:Repeater></td></tr>
        <tr><td>简介</td><td><asp:Label ID="lbl_instr" runat="server" /></td></tr>
        <tr><td>详细</td><td><asp:Label ID="lbl_content" runat="server" /></td></tr>
        <tr><td>关键字</td><td><asp:Label ID="lbl_keyword" runat="server" /></td></tr>
        <tr><td>图片</td><td><asp:Label ID="lbl_img" runat="server" /><asp:HyperLink ID="linkimg" runat="server" Target="_blank" /></td></tr>
        <tr><td>视频</td><td><asp:Label ID="lbl_video" runat="server" /><asp:HyperLink ID="linkvideo" runat="server" Target="_blank" /></td></tr>
        <tr><td>文档</td><td><asp:Label ID="lbl_txt" runat="server" /><asp:HyperLink ID="linktxt" runat="server" Target="_blank" /></td></tr>
        <tr><td>网页标题</td><td><asp:Label ID="lbl_webtitle" runat="server" /></td></tr>
        <tr><td>网页关键字</td><td><asp:Label ID="lbl_webkey" runat="server" /></td></tr>
        <tr><td>网页说明</td><td><asp:Label ID="lbl_webcontent" runat="server" /></td></tr>
    </table>
    <a href="ProductList.aspx">返回</a>
</asp:Content>
