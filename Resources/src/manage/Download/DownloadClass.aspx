<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="DownloadClass.aspx.cs" Inherits="manage_Download_DownloadClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <input type="radio" name="types" value="1" checked="checked" />大类
        <input type="radio" name="types" value="2" />小类, 所属大类 <asp:DropDownList ID="drop_big" runat="server" />
        分类名称 <asp:TextBox ID="txt_clsname" runat="server" />
        <asp:Button ID="Typeadd" runat="server" Text="添加分类" OnClick="Typeadd_Click" />
        <asp:Label ID="lbl_State" runat="server" />
        <asp:HiddenField ID="Hiddenbig" runat="server" />
    </div>
    <asp:GridView ID="Grid_Big" runat="server" AutoGenerateColumns="false" OnRowEditing="Grid_Big_RowEditing" OnRowCancelingEdit="Grid_Big_RowCancelingEdit"
        OnRowUpdating="Grid_Big_RowUpdating" OnRowDeleting="Grid_Big_RowDeleting" OnRowDataBound="Grid_Big_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="编号">
                <ItemTemplate><asp:Label ID="lbl_id" runat="server" Text='<%# Eval("id") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_id" runat="server" Text='<%# Eval("id") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="大类名称">
                <ItemTemplate><asp:LinkButton ID="lnk_big" runat="server" OnClick="Enter_Click" CommandArgument='<%# Eval("id") %>' Text='<%# Eval("aclsname") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_bigname" runat="server" Text='<%# Eval("aclsname") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    <asp:GridView ID="Grid_Small" runat="server" AutoGenerateColumns="false" OnRowEditing="Grid_Small_RowEditing" OnRowCancelingEdit="Grid_Small_RowCancelingEdit"
        OnRowUpdating="Grid_Small_RowUpdating" OnRowDeleting="Grid_Small_RowDeleting" OnRowDataBound="Grid_Small_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="编号">
                <ItemTemplate><asp:Label ID="lbl_id" runat="server" Text='<%# Eval("id") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_id" runat="server" Text='<%# Eval("id") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="小类名称">
                <ItemTemplate><%# Eval("aclsname") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_clsname" runat="server" Text='<%# Eval("aclsname") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="所属大类">
                <ItemTemplate><%# Eval("bigname") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="drop_bigs" runat="server" /><asp:Label ID="lbl_bigname" runat="server" Visible="false" Text='<%# Eval("bigname") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_2" runat="server" OnAjaxChangedPage="PageControlDigital2_2_AjaxChangedPage" />
</asp:Content>
