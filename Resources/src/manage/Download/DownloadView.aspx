<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="DownloadView.aspx.cs" Inherits="manage_Download_DownloadView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>下载名称</td><td><asp:Label ID="lbl_name" runat="server" /></td></tr>
        <tr><td>大类</td><td><asp:Label ID="lblbig" runat="server" /></td></tr>
        <tr><td>小类</td><td><asp:Label ID="lblsmall" runat="server" /></td></tr>
        <tr><td>内容</td><td><asp:Label ID="lbl_content" runat="server" /></td></tr>
        <tr><td>上传文件</td><td><asp:Label ID="lbl_file" runat="server" /></td></tr>
        <tr><td>上传图片</td><td><asp:Label ID="lbl_picstate" runat="server" /></td></tr>
        <tr><td>下载地址</td><td><asp:Label ID="lbl_url1" runat="server" /> <asp:Label ID="lbl_url2" runat="server" /> <asp:Label ID="lbl_url3" runat="server" /></td></tr>
        <tr><td>网页标题</td><td><asp:Label ID="lbltitle" runat="server" /></td></tr>
        <tr><td>网页关键字</td><td><asp:Label ID="lblkey" runat="server" /></td></tr>
        <tr><td>网页描述</td><td><asp:Label ID="lblwebco" runat="server" /></td></tr>
    </table>
    <a href="DownloadList.aspx">返回</a>
</asp:Content>
