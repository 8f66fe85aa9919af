<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="DownloadEdit.aspx.cs" Inherits="manage_Download_DownloadEdit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td>分类</td><td><asp:DropDownList ID="Dropbig" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Dropbig_SelectedIndexChanged" />
            <asp:DropDownList ID="Dropsmall" runat="server" Visible="false" /></td></tr>
        <tr><td>下载名称</td><td><asp:TextBox ID="txt_downname" runat="server" /></td></tr>
        <tr><td>内容</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></td></tr>
        <tr><td>上传文件</td><td><asp:FileUpload ID="downfile" runat="server" /> <asp:Label ID="lbl_filestate" runat="server" /><asp:HiddenField ID="hidfile" runat="server" /></td></tr>
        <tr><td>上传图片</td><td><asp:FileUpload ID="FilePic" runat="server" /> <asp:Label ID="lbl_picstate" runat="server" /><asp:HiddenField ID="hidpic" runat="server" /></td></tr>
        <tr><td>下载地址</td><td><asp:TextBox ID="txt_add1" runat="server" /> <asp:TextBox ID="txt_add2" runat="server" /> <asp:TextBox ID="txt_add3" runat="server" /></td></tr>
        <tr><td>网页标题</td><td><asp:TextBox ID="txt_title" runat="server" /></td></tr>
        <tr><td>网页关键字</td><td><asp:TextBox ID="txt_webkey" runat="server" /></td></tr>
        <tr><td>网页描述</td><td><asp:TextBox ID="txt_webcontent" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="bnt_addpro" runat="server" Text="保存" OnClick="bnt_addpro_Click" /> <asp:Label ID="lbl_state" runat="server" /></td></tr>
    </table>
</asp:Content>
