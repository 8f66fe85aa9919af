<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="pageAdd.aspx.cs" Inherits="manage_pageAdd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>标题 <asp:TextBox ID="txtTitle" runat="server" Columns="60" /></p>
    <p>类型 <input type="radio" name="rdoInput" value="False" checked="checked" />内容 <input type="radio" name="rdoInput" value="True" />链接
        链接地址 <asp:TextBox ID="txtLink" runat="server" Columns="40" /></p>
    <p>内容 <FCKeditorV2:FCKeditor ID="content" runat="server" Width="600" Height="300" /></p>
    <p>分类 <asp:DropDownList ID="ddlPid" runat="server" /></p>
    <p>摘要 <asp:TextBox ID="txtSummary" runat="server" TextMode="MultiLine" Columns="60" Rows="3" /></p>
    <p>图标 <input type="file" id="File1" runat="server" /></p>
    <p>时间 <asp:TextBox ID="txtAddTime" runat="server" /></p>
    <p>状态 <input type="radio" name="rdoState" value="True" checked="checked" />开放 <input type="radio" name="rdoState" value="False" />停止</p>
    <p>SEO标题 <asp:TextBox ID="txtSeoTitle" runat="server" Columns="60" /></p>
    <p>SEO关键字 <asp:TextBox ID="txtSeoKey" runat="server" Columns="60" /></p>
    <p>SEO描述 <asp:TextBox ID="txtSeoDes" runat="server" Columns="60" /></p>
    <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
</asp:Content>
