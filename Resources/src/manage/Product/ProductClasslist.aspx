<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ProductClasslist.aspx.cs" Inherits="manage_Product_ProductClasslist" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>选择类别</title>
    <script type="text/javascript">
    // Writes the picked class into the opener's category box and code field, then loads its attributes there.
    function Set_KHMC_Value(name, bh) {
        var d = window.opener.document, p = 'ctl00_ContentPlaceHolder1_';
        d.getElementById(p + 'tb_lb').value = name;
        d.getElementById(p + 'hd_txt').value = bh;
        var b = d.getElementById(p + 'btnsxlist');
        if (b) b.click();
        window.close();
    }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:GridView ID="Big_Grid" runat="server" AutoGenerateColumns="false" OnRowDataBound="Big_Grid_RowDataBound1" RowStyle-CssClass="pick">
        <Columns>
            <asp:BoundField DataField="class_name" HeaderText="类别(点击选择)" />
            <asp:BoundField DataField="class_bh" HeaderText="编号" />
        </Columns>
    </asp:GridView>
    <asp:DropDownList ID="dl_1" runat="server" DataTextField="class_name" DataValueField="class_bh" />
    <MyCustom:PageControlDigital2 ID="PageControlDigital2_1" runat="server" PageSize="20" OnAjaxChangedPage="PageControlDigital2_1_AjaxChangedPage" />
    </form>
</body>
</html>
