<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" Src="lbsx_list.aspx.cs" Inherits="manage_pages_lbsx_list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Literal ID="Literal1" runat="server" Text="产品属性" /></h3>
    <asp:LinkButton ID="Button4" runat="server" OnClick="Button4_Click">添加属性</asp:LinkButton>
    <asp:Label ID="lbltext" runat="server" ForeColor="Red" />
    <table><tr><th><asp:Literal ID="Litedral2" runat="server" Text="名称" /></th><th><asp:Literal ID="Literdal5" runat="server" Text="值" /></th>
            <th><asp:Literal ID="lc" runat="server" Text="排序" /></th><th><asp:Literal ID="lbc" runat="server" Text="验证" /></th>
            <th><asp:Literal ID="l589" runat="server" Text="提示" /></th><th><asp:Literal ID="Litderal4" runat="server" Text="修改" /></th><th><asp:Literal ID="Lderal3" runat="server" Text="删除" /></th></tr>
    <asp:Repeater ID="DataList1" runat="server">
        <ItemTemplate><tr><td><%# Eval("lbsx_name") %></td><td>sx_<%# Eval("lbsx_value") %></td><td><%# Eval("lbsx_order") %></td>
            <td><%# Eval("lbsx_yzbds") %></td><td><%# Eval("lbsx_tsxx") %></td>
            <td><asp:LinkButton ID="lbEdit" runat="server" OnCommand="edit" CommandArgument='<%# Eval("lbsx_id") %>'>修改</asp:LinkButton></td>
            <td><asp:LinkButton ID="lbDel" runat="server" OnCommand="del" CommandArgument='<%# Eval("lbsx_id") %>' OnClientClick="return confirm('确定删除吗')">删除</asp:LinkButton></td></tr></ItemTemplate>
    </asp:Repeater></table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="Button3" runat="server" Style="display:none" />
    <asp:Panel ID="Panel1" runat="server" BackColor="White" BorderWidth="1">
        <b><asp:Literal ID="Literal2" runat="server" Text="属性" /></b>
        <table>
            <tr><td>名称</td><td><asp:TextBox ID="txt_name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txt_name" ValidationGroup="sx" ErrorMessage="请输入名称" /></td></tr>
            <tr><td>排序</td><td><asp:TextBox ID="txt_px" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txt_px" ValidationGroup="sx" ErrorMessage="请输入排序" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txt_px" ValidationGroup="sx" ValidationExpression="\d+" ErrorMessage="排序为数字" /></td></tr>
            <tr><td>值(字母数字)</td><td><asp:TextBox ID="txt_value" runat="server" MaxLength="30" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txt_value" ValidationGroup="sx" ErrorMessage="请输入值" /></td></tr>
            <tr><td>验证表达式</td><td><asp:TextBox ID="txt_bds" runat="server" /></td></tr>
            <tr><td>错误提示</td><td><asp:TextBox ID="txt_tsxx" runat="server" /></td></tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="添加" ValidationGroup="sx" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="取消" CausesValidation="false" />
    </asp:Panel>
    <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="Button3" PopupControlID="Panel1" CancelControlID="Button2" BackgroundCssClass="modalBg" />
</asp:Content>
