<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.Cn.InviteInfo_Detail" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p><asp:Literal ID="AddDate" runat="server" /></p>
    <div id="content"><asp:Literal ID="Content" runat="server" /></div>
</body>
</html>
