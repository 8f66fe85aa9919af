<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Checkout.aspx.cs" Inherits="manage_Product_Checkout" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta http-equiv="Content-Type" content="text/html; charset=utf-8" /><title>结算中心</title></head>
<body>
    <form id="form1" runat="server">
    <asp:Wizard ID="Wizard1" runat="server" DisplaySideBar="false" OnNextButtonClick="StartNextButton_Click">
        <WizardSteps>
            <asp:WizardStep runat="server" Title="填写收货信息">
                <table>
                    <tr><td>收货人</td><td><asp:TextBox ID="txt_name" runat="server" /></td></tr>
                    <tr><td>所在地区</td><td><asp:TextBox ID="txt_sheng" runat="server" /> 城市 <asp:TextBox ID="txt_city" runat="server" /></td></tr>
                    <tr><td>收货地址</td><td><asp:TextBox ID="txt_addr" runat="server" /></td></tr>
                    <tr><td>邮政编码</td><td><asp:TextBox ID="txt_post" runat="server" /></td></tr>
                    <tr><td>电子邮箱</td><td><asp:TextBox ID="txt_email" runat="server" /></td></tr>
                    <tr><td>电话</td><td><asp:TextBox ID="txt_tel" runat="server" /></td></tr>
                    <tr><td>手机</td><td><asp:TextBox ID="txt_mobile" runat="server" /></td></tr>
                    <tr><td>付款方式</td><td><asp:RadioButtonList ID="Radiopay" runat="server" RepeatDirection="Horizontal" /></td></tr>
                </table>
            </asp:WizardStep>
            <asp:WizardStep runat="server" Title="确认订单">
                <table>
                    <tr><td>收货人</td><td><asp:Label ID="lbl_name" runat="server" /></td></tr>
                    <tr><td>所在地区</td><td><asp:Label ID="lbl_sheng" runat="server" /> <asp:Label ID="lbl_city" runat="server" /></td></tr>
                    <tr><td>收货地址</td><td><asp:Label ID="lbl_addr" runat="server" /></td></tr>
                    <tr><td>邮政编码</td><td><asp:Label ID="lbl_post" runat="server" /></td></tr>
                    <tr><td>电子邮箱</td><td><asp:Label ID="lbl_email" runat="server" /></td></tr>
                    <tr><td>电话</td><td><asp:Label ID="lbl_tel" runat="server" /></td></tr>
                    <tr><td>手机</td><td><asp:Label ID="lbl_mobile" runat="server" /></td></tr>
                    <tr><td>付款方式</td><td><asp:Label ID="lbl_pay" runat="server" /></td></tr>
                </table>
            </asp:WizardStep>
            <asp:WizardStep runat="server" StepType="Complete" Title="订单提交成功">
                订单提交成功,订单号: <asp:Label ID="lbl_orderid" runat="server" />
            </asp:WizardStep>
        </WizardSteps>
        <StartNavigationTemplate><asp:LinkButton ID="LinkButton2" runat="server" CommandName="MoveNext" OnClick="LinkButton2_Click">下一步</asp:LinkButton></StartNavigationTemplate>
        <FinishNavigationTemplate><asp:LinkButton ID="LinkButton4" runat="server" CommandName="MoveComplete" OnClick="LinkButton4_Click">提交订单</asp:LinkButton></FinishNavigationTemplate>
    </asp:Wizard>
    <asp:Button ID="bnt_return" runat="server" Text="继续购物" />
    </form>
</body>
</html>
