<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InviteInfo.aspx.cs" Inherits="Web.En.InviteInfo" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <HeaderTemplate><ul id="list"></HeaderTemplate>
        <ItemTemplate>
        <li><%# Eval("Title") %> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li>
        </ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
</body>
</html>
