<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Info_Search.aspx.cs" Inherits="Web.Info_Search" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info_Search/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightKeyWordsImageAds.ascx" TagName="RightKeyWordsImageAds" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" />资讯搜索</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:A1 ID="A11" runat="server" />
    <h3>“<asp:Literal ID="LiKeyword" runat="server" />”的资讯</h3>
    <ul>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><li><a href="/id-<%# Eval("UserInfo_ID") %>-<%# Eval("id") %>.html"><%# Eval("Title") %></a> <%# Eval("AddDate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
    </asp:Repeater>
    </ul>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
    <uc1:RightKeyWordsImageAds ID="RightKeyWordsImageAds1" runat="server" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
