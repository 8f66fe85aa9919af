<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeFile="login.aspx.cs" Inherits="cn_products_login" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title></title></head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>账号</td><td><input type="text" name="account" /></td></tr>
        <tr><td>密码</td><td><input type="password" name="pwd" /></td></tr>
        <tr><td></td><td><asp:Button ID="bnt_login" runat="server" Text="登录" OnClick="bnt_login_Click" /> <a href="../member/registP.aspx">注册</a></td></tr>
    </table>
    </form>
</body>
</html>
