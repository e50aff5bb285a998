<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Info_Reviews.aspx.cs" Inherits="Web.Info_Reviews" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info_Detail/ReviewInfo.ascx" TagName="ReviewInfo" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info_Detail/AuthorProduct.ascx" TagName="AuthorProduct" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightBusinessAdv.ascx" TagName="RightBusinessAdv" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="PageTitle" runat="server" />评论</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p><a href="/Info.html">资讯</a><asp:Literal ID="liposi" runat="server" /></p>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><div class="review"><p><asp:Literal ID="Corpname" runat="server" Text='<%# Eval("Corpname") %>' /> (<asp:Literal ID="IPAddress" runat="server" Text='<%# Eval("IPAddress") %>' />) <%# Eval("AddDate", "{0:yyyy-MM-dd HH:mm}") %><asp:Literal ID="UserInfo_ID" runat="server" Visible="false" Text='<%# Eval("ReplyUserInfo_ID") %>' /></p><p><%# Eval("Content") %></p></div></ItemTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
    <uc1:ReviewInfo ID="ReviewInfo1" runat="server" />
    <uc1:AuthorProduct ID="AuthorProduct1" runat="server" />
    <uc1:RightBusinessAdv ID="RightBusinessAdv1" runat="server" TableId="4" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
