<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Detail.aspx.cs" Inherits="Web.En.Product_Detail" %>
<%@ Register Src="~/En/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/En/Include/Product_Left.ascx" TagName="Product_Left" TagPrefix="uc1" %>
<%@ Register Src="~/En/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:Product_Left ID="Product_Left1" runat="server" />
    <h2><asp:Literal ID="ProductClassTitle" runat="server" /></h2>
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p><asp:Literal ID="Images" runat="server" /><br /><asp:HyperLink ID="ViewBigImg" runat="server" Target="_blank">View large image</asp:HyperLink></p>
    <p><asp:Literal ID="SimpleDescription" runat="server" /></p>
    <div id="content"><asp:Literal ID="Content" runat="server" /></div>
    <p><a href="/En/Order.aspx?id=<%= Common.Util.ConvertToInt32(Request.QueryString["id"]) %>&amp;UserInfo_ID=<%= UserInfo_ID() %>">Order</a></p>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
