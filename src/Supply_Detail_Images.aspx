<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Supply_Detail_Images.aspx.cs" Inherits="Web.Supply_Detail_Images" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" />供应信息</title>
<asp:Literal ID="LiOptimizer" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p><a href="/Supply.html">供应信息</a><asp:Literal ID="BusinessClass" runat="server" /></p>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p><asp:Literal ID="Corpname" runat="server" /> <asp:Literal ID="WebSiteTitle" runat="server" /></p>
    <div><asp:Literal ID="Images" runat="server" /></div>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
