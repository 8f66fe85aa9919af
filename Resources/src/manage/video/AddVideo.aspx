<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="AddVideo.aspx.cs" Inherits="manage_video_AddVideo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
    // Shows the upload box (0) or the address box (1), as the list el (or one of its radios) says.
    function check_radiobuttonlist(el) {
        var r = el.getElementsByTagName('input'), v = el.value;
        for (var i = 0; i < r.length; i++) if (r[i].checked) v = r[i].value;
        document.getElementById('trFile').style.display = v == '0' ? '' : 'none';
        document.getElementById('trLink').style.display = v == '1' ? '' : 'none';
    }
    // The address mode needs an address.
    function checkallData() {
        var link = document.getElementById('ctl00_ContentPlaceHolder1_txtLink');
        if (document.getElementById('trLink').style.display != 'none' && link.value == '') { alert('请输入视频地址'); return false; }
        return true;
    }
    </script>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h3><asp:Literal ID="Literal1" runat="server" /></h3>
    <table>
        <tr><td>方式</td><td><asp:RadioButtonList ID="rdblistChoose" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="0">上传文件</asp:ListItem><asp:ListItem Value="1">视频地址</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr id="trFile"><td>视频文件</td><td><input type="file" id="File2" runat="server" /><asp:HiddenField ID="hidTemp" runat="server" /></td></tr>
        <tr id="trLink"><td>视频地址</td><td><asp:TextBox ID="txtLink" runat="server" Columns="60" /></td></tr>
        <tr><td>说明</td><td><asp:TextBox ID="txtSummary" runat="server" TextMode="MultiLine" Rows="5" Columns="60" /></td></tr>
        <tr><td>当前视频</td><td><a href="<%= path %>"><%= path %></a></td></tr>
        <tr><td></td><td><asp:Button ID="AddVideo" runat="server" Text="保存" OnClick="AddVideo_Click" /></td></tr>
    </table>
</asp:Content>
