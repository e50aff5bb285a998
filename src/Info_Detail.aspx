<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Info_Detail.aspx.cs" Inherits="Web.Info_Detail" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info_Detail/ReviewInfo.ascx" TagName="ReviewInfo" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info_Detail/AuthorProduct.ascx" TagName="AuthorProduct" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info_Detail/InfoList.ascx" TagName="InfoList" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightBusinessAdv.ascx" TagName="RightBusinessAdv" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="PageTitle" runat="server" />资讯</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p><a href="/Info.html">资讯</a><asp:Literal ID="liposi" runat="server" /></p>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p><asp:Literal ID="AddDate" runat="server" /></p>
    <div id="content"><asp:Literal ID="Content" runat="server" /></div>
    <p><asp:Literal ID="ShowPageNumber" runat="server" /></p>
    <uc1:ReviewInfo ID="ReviewInfo1" runat="server" />
    <uc1:AuthorProduct ID="AuthorProduct1" runat="server" />
    <uc1:InfoList ID="InfoList1" runat="server" />
    <uc1:RightBusinessAdv ID="RightBusinessAdv1" runat="server" TableId="4" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
