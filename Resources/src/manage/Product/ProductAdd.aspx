<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="ProductAdd.aspx.cs" Inherits="manage_Product_ProductAdd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>添加产品</h3>
    <script type="text/javascript">
    // A feature box shows or hides its sort box.
    function tz(d) { var i = d.getElementsByTagName('input'); i[1].parentNode.style.display = i[0].checked ? '' : 'none'; }
    </script>
    <table>
        <tr><td>类别</td><td><asp:TextBox ID="tb_lb" runat="server" /> <a href="#" onclick="window.open('ProductClasslist.aspx','pick','width=500,height=500,scrollbars=yes');return false;">选择</a>
            <asp:HiddenField ID="hd_txt" runat="server" /> <asp:Button ID="btnsxlist" runat="server" Text="载入属性" CausesValidation="false" OnClick="btnsxlist_Click" /></td></tr>
        <tr><td>属性</td><td><asp:Repeater ID="rptsxlist" runat="server"><ItemTemplate>
            <div><%# Eval("lbsx_name") %> <asp:TextBox ID="txt_sx" runat="server" />
            <asp:RegularExpressionValidator ID="rev1" runat="server" ControlToValidate="txt_sx" ValidationExpression='<%# Eval("lbsx_yzbds") %>' ErrorMessage='<%# Eval("lbsx_tsxx") %>' /></div>
        </ItemTemplate></asp:Repeater></td></tr>
        <tr><td>名称</td><td><asp:TextBox ID="txt_name" runat="server" /></td></tr>
        <tr><td>编号</td><td><asp:TextBox ID="txt_no" runat="server" /></td></tr>
        <tr><td>排序</td><td><asp:TextBox ID="txt_price" runat="server" Text="0" /></td></tr>
        <tr><td>价格</td><td><asp:TextBox ID="txtWPrice" runat="server" /></td></tr>
        <tr><td>简介</td><td><asp:TextBox ID="txt_instr" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>详细</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" Width="500" Height="200" /></td></tr>
        <tr><td>缩略图</td><td><asp:FileUpload ID="FileUpload4" runat="server" /></td></tr>
        <tr><td>大图</td><td><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
        <tr><td>关键字</td><td><asp:TextBox ID="txt_keyword1" runat="server" /> <asp:TextBox ID="txt_keyword2" runat="server" /> <asp:TextBox ID="txt_keyword3" runat="server" /></td></tr>
        <tr><td>特性</td><td><asp:Repeater ID="rpt1" runat="server"><ItemTemplate>
            <div onclick="tz(this)"><asp:CheckBox ID="c1" runat="server" Text='<%# Eval("name") %>' />
            <span id="sp1" runat="server" style="display:none">排序 <asp:TextBox ID="tb1" runat="server" Width="50" /></span></div>
        </ItemTemplate></asp:Repeater></td></tr>
        <tr><td>视频</td><td><asp:FileUpload ID="FileUpload2" runat="server" /></td></tr>
        <tr><td>文档</td><td><asp:FileUpload ID="FileUpload3" runat="server" /></td></tr>
        <tr><td>网页标题</td><td><asp:TextBox ID="txt_title" runat="server" /></td></tr>
        <tr><td>网页关键字</td><td><asp:TextBox ID="txt_webkey" runat="server" /></td></tr>
        <tr><td>网页说明</td><td><asp:TextBox ID="txt_webcontent" runat="server" /></td></tr>
    </table>
    <asp:Button ID="bnt_addpro" runat="server" Text="添加" OnClick="bnt_addpro_Click" />
    <asp:Label ID="lbl_state" runat="server" ForeColor="Red" />
</asp:Content>
