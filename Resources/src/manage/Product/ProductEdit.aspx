<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" Src="ProductEdit.aspx.cs" Inherits="manage_Product_ProductEdit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePartialRendering="false" />
    <h3><asp:Label ID="lbl_title" runat="server" Text="修改产品" /></h3><asp:Literal ID="Literal14" runat="server" />
    <script type="text/javascript">
    // A feature box shows or hides its sort box.
    function tz(d) { var i = d.getElementsByTagName('input'); i[1].parentNode.style.display = i[0].checked ? '' : 'none'; }
    </script>
    <table>
        <tr><td>类别</td><td><asp:TextBox ID="tb_lb" runat="server" /><asp:RequiredFieldValidator ID="r3d" runat="server" ControlToValidate="tb_lb" ErrorMessage="请选择类别" /> <a href="#" onclick="window.open('ProductClasslist.aspx','pick','width=500,height=500,scrollbars=yes');return false;">选择</a>
            <asp:HiddenField ID="hd_txt" runat="server" /> <asp:Button ID="btnsxlist" runat="server" Text="载入属性" CausesValidation="false" OnClick="btnsxlist_Click" /></td></tr>
        <tr><td>属性</td><td><asp:UpdatePanel ID="up3" runat="server"><ContentTemplate><asp:Repeater ID="rptsxlist" runat="server"><ItemTemplate>
            <div><%# Eval("lbsx_name") %> <asp:TextBox ID="txt_sx" runat="server" />
            <asp:RegularExpressionValidator ID="rev1" runat="server" ControlToValidate="txt_sx" ValidationExpression='<%# Eval("lbsx_yzbds") %>' ErrorMessage='<%# Eval("lbsx_tsxx") %>' /></div>
        </ItemTemplate></asp:Repeater></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td><asp:Literal ID="Literal2" runat="server" />名称</td><td><asp:TextBox ID="txt_name" runat="server" /><asp:RequiredFieldValidator ID="r3" runat="server" ControlToValidate="txt_name" ErrorMessage="请输入名称" /></td></tr>
        <tr><td><asp:Literal ID="Literal3" runat="server" />编号</td><td><asp:TextBox ID="txt_no" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txt_no" ErrorMessage="请输入编号" /></td></tr>
        <tr><td>排序</td><td><asp:TextBox ID="txt_price" runat="server" Text="0" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txt_price" ErrorMessage="请输入排序" /></td></tr>
        <asp:Panel ID="plv" runat="server"><tr><td><asp:Literal ID="Literal151" runat="server" />价格</td><td><asp:TextBox ID="txtWPrice" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtWPrice" ErrorMessage="请输入价格" /></td></tr></asp:Panel>
        <tr><td><asp:Literal ID="Literal4" runat="server" />简介</td><td><asp:TextBox ID="txt_instr" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td><asp:Literal ID="Literal5" runat="server" />详细</td><td><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" Width="500" Height="200" /></td></tr>
        <asp:Panel ID="p1" runat="server"><tr><td><asp:Literal ID="Literal153" runat="server" />缩略图</td><td><asp:FileUpload ID="FileUpload4" runat="server" /> <asp:Image ID="imgS" runat="server" Width="60" /></td></tr>
        <tr><td><asp:Literal ID="Literal6" runat="server" />大图</td><td><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Image ID="imgB" runat="server" Width="60" /></td></tr></asp:Panel>
        <tr><td><asp:Literal ID="Literal7" runat="server" />关键字</td><td><asp:TextBox ID="txt_keyword1" runat="server" /> <asp:TextBox ID="txt_keyword2" runat="server" /> <asp:TextBox ID="txt_keyword3" runat="server" /> <asp:Label ID="Label1" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="Literal8" runat="server" />特性</td><td><asp:Repeater ID="rpt1" runat="server"><ItemTemplate>
            <div onclick="tz(this)"><asp:CheckBox ID="c1" runat="server" Text='<%# Eval("name") %>' />
            <span id="sp1" runat="server" style="display:none">排序 <asp:TextBox ID="tb1" runat="server" Width="50" /></span></div>
        </ItemTemplate></asp:Repeater></td></tr>
        <tr><td><asp:Literal ID="Literal9" runat="server" />视频</td><td><asp:FileUpload ID="FileUpload2" runat="server" /> <asp:Label ID="lbl_videostate" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="Literal10" runat="server" />文档</td><td><asp:FileUpload ID="FileUpload3" runat="server" /> <asp:Label ID="lbl_txt" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="Literal11" runat="server" />网页标题</td><td><asp:TextBox ID="txt_title" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="Literal12" runat="server" />网页关键字</td><td><asp:TextBox ID="txt_webkey" runat="server" /></td></tr>
        <tr><td><asp:Literal ID="Literal13" runat="server" />网页说明</td><td><asp:TextBox ID="txt_webcontent" runat="server" /></td></tr>
    </table>
    <asp:Button ID="bnt_addpro" runat="server" Text="修改" OnClick="bnt_addpro_Click" />
    <asp:Label ID="lbl_state" runat="server" ForeColor="Red" />
</asp:Content>
