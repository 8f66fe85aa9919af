<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="feedbackReply.aspx.cs" Inherits="manage_feedback_feedbackReply" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table>
        <tr><td>标题</td><td><asp:Label ID="lblTitle" runat="server" /></td></tr>
        <tr><td>姓名</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
        <tr><td>邮箱</td><td><asp:Label ID="lblEmail" runat="server" /></td></tr>
        <tr><td>时间</td><td><asp:Label ID="lblDate" runat="server" /></td></tr>
        <tr><td>电话</td><td><asp:Label ID="lblTel" runat="server" /></td></tr>
        <tr><td>内容</td><td><asp:Label ID="lblContent" runat="server" /></td></tr>
        <tr><td>显示</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="0">隐藏</asp:ListItem><asp:ListItem Value="1">显示</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>回复</td><td><asp:TextBox ID="txbReply" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
        <tr><td></td><td><asp:Button ID="buSave" runat="server" Text="保存" OnClick="buSave_Click" /></td></tr>
    </table>
</asp:Content>
