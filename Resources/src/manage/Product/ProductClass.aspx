<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="ProductClass.aspx.cs" Inherits="manage_Product_ProductClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>大类</h3>
    <table>
        <tr><td>名称</td><td><asp:TextBox ID="txtbig" runat="server" /></td><td>链接</td><td><asp:TextBox ID="txt_biglink" runat="server" /></td></tr>
        <tr><td>说明</td><td colspan="3"><asp:TextBox ID="txt_bigcontent" runat="server" Width="400" /></td></tr>
        <tr><td>网页标题</td><td><asp:TextBox ID="txtSeoTitleB" runat="server" /></td><td>关键字</td><td><asp:TextBox ID="txtSeoKeyB" runat="server" /></td></tr>
        <tr><td>网页说明</td><td colspan="3"><asp:TextBox ID="txtSeoDesB" runat="server" Width="400" /></td></tr>
        <tr><td>属性</td><td colspan="3"><asp:TextBox ID="txt_proatt1" runat="server" Width="60" /><asp:TextBox ID="txt_proatt2" runat="server" Width="60" /><asp:TextBox ID="txt_proatt3" runat="server" Width="60" /><asp:TextBox ID="txt_proatt4" runat="server" Width="60" /><asp:TextBox ID="txt_proatt5" runat="server" Width="60" /><asp:TextBox ID="txt_proatt6" runat="server" Width="60" /><asp:TextBox ID="txt_proatt7" runat="server" Width="60" /><asp:TextBox ID="txt_proatt8" runat="server" Width="60" /><asp:TextBox ID="txt_proatt9" runat="server" Width="60" /><asp:TextBox ID="txt_proatt10" runat="server" Width="60" /></td></tr>
    </table>
    <asp:Button ID="bnt_bigadd" runat="server" Text="添加" OnClick="Button1_Click" />
    <asp:Button ID="bnt_bigedit" runat="server" Text="修改" Visible="false" OnClick="bnt_bigedit_Click" />
    <asp:Button ID="bnt_cancel" runat="server" Text="取消" Visible="false" OnClick="bnt_cancel_Click" />
    <asp:HiddenField ID="hiddenid" runat="server" /><asp:Label ID="Label1" runat="server" ForeColor="Red" />
    <asp:GridView ID="Big_Grid" runat="server" AutoGenerateColumns="false" OnRowDeleting="Big_Grid_RowDeleting" OnRowCommand="Big_Grid_RowCommand" OnRowDataBound="Big_Grid_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="类别"><ItemTemplate><asp:Label ID="lblid" runat="server" Text='<%# Eval("ID") %>' /> <asp:Label ID="lblname" runat="server" Text='<%# Eval("aClsname") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <asp:LinkButton ID="lbOpen" runat="server" CommandName="open" CommandArgument='<%# Eval("ID") %>'>编辑</asp:LinkButton>
                <asp:LinkButton ID="lbEnter" runat="server" OnClick="EnterMid_Click" CommandArgument='<%# Eval("ID") + "," + Eval("aClsname") %>'>下级</asp:LinkButton>
            </ItemTemplate></asp:TemplateField>
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" PageSize="20" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    <asp:Panel ID="Panmid" runat="server" Visible="false">
    <h3>中类 <asp:Button ID="bnt_returnbig" runat="server" OnClick="bnt_returnbig_Click" /></h3>
    <asp:HiddenField ID="bigID" runat="server" />
    <table>
        <tr><td>名称</td><td><asp:TextBox ID="txtmid" runat="server" /></td><td>链接</td><td><asp:TextBox ID="txt_midurl" runat="server" /></td></tr>
        <tr><td>说明</td><td colspan="3"><asp:TextBox ID="txt_midcontent" runat="server" Width="400" /></td></tr>
        <tr><td>网页标题</td><td><asp:TextBox ID="txtSeoTitleM" runat="server" /></td><td>关键字</td><td><asp:TextBox ID="txtSeoKeyM" runat="server" /></td></tr>
        <tr><td>网页说明</td><td colspan="3"><asp:TextBox ID="txtSeoDesM" runat="server" Width="400" /></td></tr>
        <tr><td>属性</td><td colspan="3"><asp:TextBox ID="txt_midproatt1" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt2" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt3" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt4" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt5" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt6" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt7" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt8" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt9" runat="server" Width="60" /><asp:TextBox ID="txt_midproatt10" runat="server" Width="60" /></td></tr>
    </table>
    <asp:Button ID="bnt_midadd" runat="server" Text="添加" OnClick="bnt_midadd_Click" />
    <asp:Button ID="bnt_midedit" runat="server" Text="修改" Visible="false" OnClick="bnt_midedit_Click" />
    <asp:Button ID="bnt_midcancel" runat="server" Text="取消" Visible="false" OnClick="bnt_midcancel_Click" />
    <asp:HiddenField ID="hiddenmid" runat="server" /><asp:Label ID="miderror" runat="server" ForeColor="Red" />
    <asp:GridView ID="Mid_Grid" runat="server" AutoGenerateColumns="false" OnRowDeleting="Mid_Grid_RowDeleting" OnRowCommand="Mid_Grid_RowCommand" OnRowDataBound="Mid_Grid_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="类别"><ItemTemplate><asp:Label ID="lblid" runat="server" Text='<%# Eval("ID") %>' /> <asp:Label ID="lblname" runat="server" Text='<%# Eval("aClsname") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <asp:LinkButton ID="lbOpen" runat="server" CommandName="open" CommandArgument='<%# Eval("ID") %>'>编辑</asp:LinkButton>
                <asp:LinkButton ID="lbEnter" runat="server" OnClick="EnterSid_Click" CommandArgument='<%# Eval("ID") + "," + Eval("aClsname") %>'>下级</asp:LinkButton>
            </ItemTemplate></asp:TemplateField>
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_2" runat="server" PageSize="20" OnAjaxChangedPage="PageControlDigital2_2_AjaxChangedPage" />
    <h3>小类 <asp:Button ID="bnt_retrunbig1" runat="server" OnClick="bnt_retrunbig1_Click" /> <asp:Button ID="bnt_returnmid" runat="server" OnClick="bnt_returnmid_Click" /></h3>
    <asp:HiddenField ID="MidID" runat="server" />
    <table>
        <tr><td>名称</td><td><asp:TextBox ID="txtsid" runat="server" /></td><td>链接</td><td><asp:TextBox ID="txt_sidurl" runat="server" /></td></tr>
        <tr><td>说明</td><td colspan="3"><asp:TextBox ID="txt_sidcontent" runat="server" Width="400" /></td></tr>
        <tr><td>网页标题</td><td><asp:TextBox ID="txtSeoTitleS" runat="server" /></td><td>关键字</td><td><asp:TextBox ID="txtSeoKeyS" runat="server" /></td></tr>
        <tr><td>网页说明</td><td colspan="3"><asp:TextBox ID="txtSeoDesS" runat="server" Width="400" /></td></tr>
        <tr><td>属性</td><td colspan="3"><asp:TextBox ID="txt_sidproatt1" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt2" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt3" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt4" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt5" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt6" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt7" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt8" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt9" runat="server" Width="60" /><asp:TextBox ID="txt_sidproatt10" runat="server" Width="60" /></td></tr>
    </table>
    <asp:Button ID="bnt_sidadd" runat="server" Text="添加" OnClick="bnt_sidadd_Click" />
    <asp:Button ID="bnt_sidedit" runat="server" Text="修改" Visible="false" OnClick="bnt_sidedit_Click" />
    <asp:Button ID="bnt_sidcancel" runat="server" Text="取消" Visible="false" OnClick="bnt_sidcancel_Click" />
    <asp:HiddenField ID="hiddensid" runat="server" /><asp:Label ID="siderror" runat="server" ForeColor="Red" />
    <asp:GridView ID="Sid_Grid" runat="server" AutoGenerateColumns="false" OnRowDeleting="Sid_Grid_RowDeleting" OnRowCommand="Sid_Grid_RowCommand" OnRowDataBound="Sid_Grid_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="类别"><ItemTemplate><asp:Label ID="lblid" runat="server" Text='<%# Eval("ID") %>' /> <asp:Label ID="lblname" runat="server" Text='<%# Eval("aClsname") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <asp:LinkButton ID="lbOpen" runat="server" CommandName="open" CommandArgument='<%# Eval("ID") %>'>编辑</asp:LinkButton>
            </ItemTemplate></asp:TemplateField>
            <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_3" runat="server" PageSize="20" OnAjaxChangedPage="PageControlDigital2_3_AjaxChangedPage" />
    </asp:Panel>
</asp:Content>
