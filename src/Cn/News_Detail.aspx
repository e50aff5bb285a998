<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.En.News_Detail" %>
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
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p><asp:Literal ID="AddDate" runat="server" /></p>
    <div id="content"><asp:Literal ID="Content" runat="server" /></div>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
