<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="DownloadType.aspx.cs" Inherits="manage_Download_DownloadType" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    下载方式
</asp:Content>
