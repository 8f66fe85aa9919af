<%@ Page Language="C#" MasterPageFile="~/manage/MasterPage.master" AutoEventWireup="true" CodeFile="list.aspx.cs" Inherits="manage_feedback_list" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><th></th><th>标题</th><th>姓名</th><th>电话</th><th>邮箱</th><th>IP</th><th>显示</th><th>已回复</th><th>时间</th></tr>
        <asp:Repeater ID="rp1" runat="server">
            <ItemTemplate>
                <tr><td><input type="checkbox" name="chkOne" value='<%# Eval("id") %>' /></td>
                    <td><a href='feedbackReply.aspx?fdID=<%# Eval("id") %>'><%# Server.HtmlEncode(Eval("title").ToString()) %></a></td>
                    <td><%# Server.HtmlEncode(Eval("userName").ToString()) %></td><td><%# Server.HtmlEncode(Eval("tel").ToString()) %></td>
                    <td><%# Server.HtmlEncode(Eval("email").ToString()) %></td><td><%# Eval("ip") %></td>
                    <td><%# Eval("state") %></td><td><%# Eval("isReply") %></td><td><%# Eval("addTime") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="20" OnPageChanged="AspNetPager1_PageChanged" />
    <asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
    <asp:Button ID="btnStateOpen" runat="server" Text="显示" OnClick="btnStateOpen_Click" />
    <asp:Button ID="btnStateStop" runat="server" Text="隐藏" OnClick="btnStateStop_Click" />
    <asp:Button ID="Button1" runat="server" Text="停用" OnClick="Button1_Click" />
</asp:Content>
