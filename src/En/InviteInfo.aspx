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
        <li><a href="/En/InviteInfo_Detail.aspx?id=<%# Eval("id") %>&amp;CorpInviteInfoClass1_ID=<%# Eval("CorpInviteInfoClass1_ID") %>&amp;UserInfo_ID=<%# Eval("UserInfo_ID") %>"><%# Eval("Title") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li>
        </ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
</body>
</html>
