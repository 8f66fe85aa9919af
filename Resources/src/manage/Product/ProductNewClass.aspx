<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="ProductNewClass.aspx.cs" Inherits="manage_Product_ProductNewClass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="Button4" runat="server" Text="添加类别" OnClick="Button4_Click" />
    <asp:Label ID="lbltext" runat="server" ForeColor="Red" />
    <asp:GridView ID="Big_Grid" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="class_name" HeaderText="类别名称" />
            <asp:BoundField DataField="class_bh" HeaderText="编号" />
            <asp:BoundField DataField="class_order" HeaderText="排序" />
            <asp:TemplateField HeaderText="操作"><ItemTemplate>
                <a href="../pages/lbsxfn_list.aspx?bh=<%# Eval("class_bh") %>">属性排序</a>
                <asp:LinkButton ID="lbEdit" runat="server" OnCommand="edit" CommandArgument='<%# Eval("class_id") %>'>编辑</asp:LinkButton>
                <asp:LinkButton ID="lbDel" runat="server" OnCommand="del" CommandArgument='<%# Eval("class_bh") %>'>删除</asp:LinkButton>
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" PageSize="20" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    <asp:Panel ID="Panel1" runat="server" BackColor="White" BorderWidth="1">
        <table>
            <asp:PlaceHolder ID="plsjlb" runat="server">
            <tr><td>上级类别</td><td><asp:TextBox ID="tb_lb" runat="server" /> <a href="#" onclick="window.open('ProductClasslist.aspx','pick','width=500,height=500,scrollbars=yes');return false;">选择</a> 不选为顶级</td></tr>
            </asp:PlaceHolder>
            <tr><td>名称</td><td><asp:TextBox ID="txt_name" runat="server" /><asp:HiddenField ID="hd_txt" runat="server" /></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="txt_lbsm" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>排序</td><td><asp:TextBox ID="txt_px" runat="server" Text="9999" /></td></tr>
            <tr><td>图片</td><td><asp:FileUpload ID="fulimg1" runat="server" /></td></tr>
            <tr><td>网页标题</td><td><asp:TextBox ID="txt_seo_title" runat="server" /></td></tr>
            <tr><td>网页关键字</td><td><asp:TextBox ID="txt_seo_gjz" runat="server" /></td></tr>
            <tr><td>网页说明</td><td><asp:TextBox ID="txt_seo_ymsm" runat="server" /></td></tr>
            <tr><td>属性</td><td>
                <asp:RadioButton ID="rb1" runat="server" GroupName="sx" Text="全部属性" Checked="true" onclick="document.getElementById('ctl00_ContentPlaceHolder1_tr1').style.display='none'" />
                <asp:RadioButton ID="rb2" runat="server" GroupName="sx" Text="选择属性" onclick="document.getElementById('ctl00_ContentPlaceHolder1_tr1').style.display=''" /></td></tr>
            <tr id="tr1" runat="server" style="display:none"><td></td><td><asp:CheckBoxList ID="ccblist1" runat="server" RepeatColumns="5" /></td></tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
        <input type="button" value="取消" onclick="document.getElementById('ctl00_ContentPlaceHolder1_Panel1').style.display=document.getElementById('ctl00_ContentPlaceHolder1_ModalPopupExtender1').style.display='none'" />
    </asp:Panel>
    <cc1:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="Panel1" BackgroundCssClass="modalBg" />
</asp:Content>
