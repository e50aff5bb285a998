<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="Web.En.News" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <asp:Repeater ID="Rep1" runat="server">
        <HeaderTemplate><ul id="list"></HeaderTemplate>
        <ItemTemplate>
        <li><a href="/En/News_Detail.aspx?id=<%# Eval("id") %>&amp;CorpNewsClass1_ID=<%# Eval("CorpNewsClass1_ID") %>&amp;UserInfo_ID=<%# Eval("UserInfo_ID") %>"><%# Eval("Title") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li>
        </ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
</body>
</html>
