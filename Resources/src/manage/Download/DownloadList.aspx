<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="DownloadList.aspx.cs" Inherits="manage_Download_DownloadList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="GridDown" runat="server" AutoGenerateColumns="false" OnRowDeleting="GridDown_RowDeleting" OnRowDataBound="GridDown_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="编号"><ItemTemplate><asp:Label ID="lblid" runat="server" Text='<%# Eval("ID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:HyperLinkField HeaderText="下载名称" DataTextField="aDownName" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="DownloadView.aspx?Fid={0}" />
            <asp:BoundField HeaderText="大类" DataField="bigname" />
            <asp:BoundField HeaderText="小类" DataField="smallname" />
            <asp:BoundField HeaderText="添加日期" DataField="aIdate" />
            <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="DownloadEdit.aspx?Fid={0}" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    <a href="DownloadAdd.aspx">添加下载</a>
</asp:Content>
