<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="OrderList.aspx.cs" Inherits="manage_Order_OrderList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    订单号 <asp:TextBox ID="txt_keyword" runat="server" /> <asp:Button ID="Button1" runat="server" Text="搜索" OnClick="Button1_Click" />
    <asp:GridView ID="Grid_order" runat="server" AutoGenerateColumns="false" OnRowDataBound="Grid_order_RowDataBound" OnRowDeleting="Grid_order_RowDeleting">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cks" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="订单号"><ItemTemplate><asp:Label ID="lbl_orderid" runat="server" Text='<%# Eval("aOrderID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="收货人" DataField="aConsignee" />
            <asp:BoundField HeaderText="订单金额" DataField="aTotalPrice" />
            <asp:BoundField HeaderText="下单日期" DataField="aOrderDate" />
            <asp:TemplateField HeaderText="订单状态"><ItemTemplate><%# fun.getXmlSet(Eval("aOrderState").ToString(), "state") %></ItemTemplate></asp:TemplateField>
            <asp:HyperLinkField Text="查看" DataNavigateUrlFields="aOrderID" DataNavigateUrlFormatString="OrderView.aspx?Orderid={0}" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    选中的订单: <asp:DropDownList ID="drop_state" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drop_state_SelectedIndexChanged" />
    <asp:Button ID="bnt_del" runat="server" Text="删除" OnClick="bnt_del_Click" />
</asp:Content>
