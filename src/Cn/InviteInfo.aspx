<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InviteInfo.aspx.cs" Inherits="Web.Cn.InviteInfo" %>
<%@ Register Src="~/En/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/En/Include/Product_Left.ascx" TagName="Product_Left" TagPrefix="uc1" %>
<%@ Register Src="~/Cn/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:Product_Left ID="Product_Left1" runat="server" />
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <HeaderTemplate><ul id="list"></HeaderTemplate>
        <ItemTemplate>
        <li><a href="/Cn/InviteInfo_Detail.aspx?id=<%# Eval("id") %>&amp;CorpInviteInfoClass1_ID=<%# Eval("CorpInviteInfoClass1_ID") %>&amp;UserInfo_ID=<%# Eval("UserInfo_ID") %>"><%# Eval("Title") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li>
        </ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
