<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" Src="ProductList.aspx.cs" Inherits="manage_Product_ProductList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <h3><asp:Label ID="lbl_title" runat="server" Text="产品列表" /></h3>
    <input id="button4" runat="server" type="button" value="添加产品" onclick="location.href='ProductAdd.aspx'" />
    <asp:Label ID="lblTit" runat="server" Text="搜索" />
    <asp:TextBox ID="txtKey" runat="server" Text="<%$ Resources:mngProductClass, proList_sch_key %>" />
    <asp:Button ID="Button1" runat="server" Text="搜索" OnClick="Button1_Click" />
    <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:GridView ID="Grid_Product" runat="server" AutoGenerateColumns="false" OnRowDeleting="Grid_Product_RowDeleting" OnRowDataBound="Grid_Product_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' /><asp:Label ID="lblid" runat="server" Text='<%# Eval("id") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="apno" HeaderText="编号" />
            <asp:BoundField DataField="apname" HeaderText="名称" />
            <asp:BoundField DataField="aprice" HeaderText="价格" />
            <asp:BoundField DataField="class_name" HeaderText="类别" />
            <asp:BoundField DataField="aorder" HeaderText="排序" />
            <asp:TemplateField HeaderText="操作"><ItemTemplate><a href='ProductEdit.aspx?proID=<%# Eval("id") %>'>修改</a> <a href='ProductView.aspx?ProID=<%# Eval("id") %>'>查看</a></ItemTemplate></asp:TemplateField>
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" PageSize="20" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label1" runat="server" Text="选中的产品" />
    <asp:DropDownList ID="ddlFunc" runat="server">
        <asp:ListItem Value="lock">锁定</asp:ListItem><asp:ListItem Value="noLock">解锁</asp:ListItem>
        <asp:ListItem Value="index">推荐</asp:ListItem><asp:ListItem Value="noIndex">取消推荐</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="btnNoIndex" runat="server" Text="执行" OnClick="btnNoIndex_Click" />
</asp:Content>
