<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="OrderView.aspx.cs" Inherits="manage_Order_OrderView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table>
        <tr><td>订单号</td><td><asp:Label ID="lbl_orderid" runat="server" /><asp:HiddenField ID="hid_state" runat="server" /></td></tr>
        <tr><td>收货人</td><td><asp:Label ID="lbl_name" runat="server" /></td></tr>
        <tr><td>收货地址</td><td><asp:Label ID="lbl_addr" runat="server" /></td></tr>
        <tr><td>邮政编码</td><td><asp:Label ID="lbl_postcode" runat="server" /></td></tr>
        <tr><td>电子邮箱</td><td><asp:Label ID="lbl_email" runat="server" /></td></tr>
        <tr><td>电话</td><td><asp:Label ID="lbl_tel" runat="server" /></td></tr>
        <tr><td>手机</td><td><asp:Label ID="lbl_mobile" runat="server" /></td></tr>
        <tr><td>商品</td><td><asp:Label ID="Label4" runat="server" /></td></tr>
        <tr><td>数量</td><td><asp:Label ID="Label5" runat="server" /></td></tr>
        <tr><td>备注</td><td><asp:Label ID="Label6" runat="server" /></td></tr>
        <tr><td>订单金额</td><td><asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="btSet" runat="server" Text="设置总价" OnClick="btSet_Click" /></td></tr>
        <tr><td>订单状态</td><td><asp:Label ID="lbl_state" runat="server" /> <asp:DropDownList ID="drop_state" runat="server" /> <asp:Button ID="bnt_state" runat="server" Text="修改状态" OnClick="bnt_state_Click" /></td></tr>
    </table>
    <a href="OrderList.aspx">返回订单列表</a>
</asp:Content>
