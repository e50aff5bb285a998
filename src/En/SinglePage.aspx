<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SinglePage.aspx.cs" Inherits="Web.En.SinglePage" %>
<%@ Register Src="~/En/Include/SinglePageContent.ascx" TagName="SinglePageContent" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
    <div id="path"><asp:Literal ID="PageTitle" runat="server" /></div>
    <h1><asp:Literal ID="PageTitle2" runat="server" /></h1>
    <uc1:SinglePageContent ID="SinglePageContent1" runat="server" />
</body>
</html>
