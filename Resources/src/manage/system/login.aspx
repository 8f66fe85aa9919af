<%@ Page Language="C#" AutoEventWireup="true" CodeFile="login.aspx.cs" Inherits="manage_system_login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title></title></head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>用户名</td><td><asp:TextBox ID="txtAdminName" runat="server" /></td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="txtAdminPass" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
