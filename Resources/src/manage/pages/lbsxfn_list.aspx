<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" Src="lbsxfn_list.aspx.cs" Inherits="manage_pages_lbsxfn_list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Literal ID="Literal1" runat="server" Text="类别属性排序" /></h3>
    <asp:Label ID="lbltext" runat="server" ForeColor="Red" />
    <table><tr><th><asp:Literal ID="Litedral2" runat="server" Text="编号" /></th><th><asp:Literal ID="Literdal5" runat="server" Text="类别" /></th>
            <th><asp:Literal ID="lc" runat="server" Text="类别编号" /></th><th><asp:Literal ID="lbc" runat="server" Text="属性" /></th>
            <th><asp:Literal ID="l589" runat="server" Text="排序" /></th><th><asp:Literal ID="Litderal4" runat="server" Text="修改" /></th><th><asp:Literal ID="Lderal3" runat="server" Text="删除" /></th></tr>
    <asp:Repeater ID="DataList1" runat="server">
        <ItemTemplate><tr><td><%# Eval("LBSXFN_ID") %></td><td><%# Eval("class_name") %></td><td><%# Eval("lbsxfn_lb") %></td><td><%# Eval("lbsx_name") %></td><td><%# Eval("lbsxFN_order") %></td>
            <td><asp:LinkButton ID="lbEdit" runat="server" OnCommand="edit" CommandArgument='<%# Eval("LBSXFN_ID") %>'>修改</asp:LinkButton></td>
            <td><asp:LinkButton ID="lbDel" runat="server" OnCommand="del" CommandArgument='<%# Eval("LBSXFN_ID") %>' OnClientClick="return confirm('确定删除吗')">删除</asp:LinkButton></td></tr></ItemTemplate>
    </asp:Repeater></table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="Button3" runat="server" Style="display:none" />
    <asp:Panel ID="Panel1" runat="server" BackColor="White" BorderWidth="1">
        <b><asp:Literal ID="Literal2" runat="server" Text="属性排序" /></b>
        排序 <asp:TextBox ID="txt_px" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txt_px" ValidationGroup="fn" ErrorMessage="请输入排序" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txt_px" ValidationGroup="fn" ValidationExpression="\d+" ErrorMessage="排序为数字" />
        <asp:Button ID="Button1" runat="server" Text="编辑" ValidationGroup="fn" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="取消" CausesValidation="false" />
    </asp:Panel>
    <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="Button3" PopupControlID="Panel1" CancelControlID="Button2" BackgroundCssClass="modalBg" />
</asp:Content>
