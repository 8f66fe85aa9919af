<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="Consignee.aspx.cs" Inherits="manage_Order_Consignee" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">收货人信息</asp:Content>
