<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="add.aspx.cs" Inherits="manage_memPerson_add" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
    // The e-mail is the member account: warn when it does not look like one.
    function checkAccount() {
        var v = document.getElementById('ctl00_ContentPlaceHolder1_txtEmail').value;
        if (!/^[^@\s]+@[^@\s]+\.[^@\s]+$/.test(v)) alert('请填写有效邮箱');
    }
    </script>
    <table>
        <tr><td>电子邮箱</td><td><asp:TextBox ID="txtEmail" runat="server" />*</td></tr>
        <tr><td>密码</td><td><asp:TextBox ID="txtPass" runat="server" TextMode="Password" /></td></tr>
        <tr><td>昵称</td><td><asp:TextBox ID="txtNick" runat="server" /></td></tr>
        <tr><td>真实姓名</td><td><asp:TextBox ID="txtTrueName" runat="server" /></td></tr>
        <tr><td>出生日期</td><td><asp:DropDownList ID="ddlYear" runat="server" /><asp:DropDownList ID="ddlMonth" runat="server" /><asp:DropDownList ID="ddlDay" runat="server" /></td></tr>
        <tr><td>性别</td><td><asp:RadioButtonList ID="rdoSex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>公司名称</td><td><asp:TextBox ID="txtCompany" runat="server" /></td></tr>
        <tr><td>邮政编码</td><td><asp:TextBox ID="txtZipcode" runat="server" /></td></tr>
        <tr><td>城市</td><td><asp:TextBox ID="txtCity" runat="server" /></td></tr>
        <tr><td>地址</td><td><asp:TextBox ID="txtAddress" runat="server" /></td></tr>
        <tr><td>省份</td><td><asp:TextBox ID="txtProvince" runat="server" /></td></tr>
        <tr><td>国家</td><td><asp:TextBox ID="txtCountry" runat="server" /></td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
        <tr><td>传真</td><td><asp:TextBox ID="txtFax" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></td></tr>
    </table>
</asp:Content>
