<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="manage_Product_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>会员登录</title></head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>电子邮箱</td><td><asp:TextBox ID="txt_user" runat="server" /></td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="txt_pass" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="bnt_login" runat="server" Text="登录" OnClick="bnt_login_Click" /> <asp:Label ID="lbl_state" runat="server" /></td></tr>
    </table>
    </form>
</body>
</html>
