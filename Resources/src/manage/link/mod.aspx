<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="mod.aspx.cs" Inherits="manage_link_mod" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>所属分类 <asp:DropDownList ID="ddlPid" runat="server" /></p>
    <p>链接类型 <input type="radio" name="rdoInput" value="txt" />文字
        <input type="radio" name="rdoInput" value="pic" />图片 <input type="radio" name="rdoInput" value="flash" />Flash</p>
    <p>上传文件 <input type="file" id="File2" runat="server" /> 宽度 <asp:TextBox ID="txtWidth" runat="server" /> 高度 <asp:TextBox ID="txtHeight" runat="server" /></p>
    <p>显示文字 <asp:TextBox ID="txtText" runat="server" /></p>
    <p>链接地址 <asp:TextBox ID="txtLink" runat="server" /></p>
    <p>备注 <asp:TextBox ID="txtRemark" runat="server" /></p>
    <p>排序 <asp:TextBox ID="txtSort" runat="server" /></p>
    <asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
    <script type="text/javascript">var form1 = document.forms[0];</script>
    <asp:Label ID="lblScript" runat="server" />
</asp:Content>
