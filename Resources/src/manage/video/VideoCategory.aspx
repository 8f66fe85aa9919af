<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="VideoCategory.aspx.cs" Inherits="manage_video_VideoCategory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" name="pId" id="pId" value="28" />
    <div id="lft" runat="server"></div>
    <p>添加子分类(先点选上级,不选即为顶级): <asp:TextBox ID="txtAdd" runat="server" /> 备注 <asp:TextBox ID="txtRemark" runat="server" />
        <asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
    <p>修改所选分类: <asp:TextBox ID="txtMod" runat="server" /> 备注 <asp:TextBox ID="txtRemarkMod" runat="server" />
        <asp:Button ID="btnMod" runat="server" Text="修改" OnClick="btnMod_Click" />
        <asp:Button ID="btnDel" runat="server" Text="删除所选" OnClick="btnDel_Click" /></p>
</asp:Content>
