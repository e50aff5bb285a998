<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Supply.aspx.cs" Inherits="Web.Supply" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/BottomIndex.ascx" TagName="BottomIndex" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/SupplyAll.ascx" TagName="SupplyAll" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>供应信息</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <% if (System.IO.File.Exists(Server.MapPath("~/Include/Supply/SupplyAll.shtml"))) { %><%= System.IO.File.ReadAllText(Server.MapPath("~/Include/Supply/SupplyAll.shtml")) %><% } else { %><uc1:SupplyAll ID="SupplyAll1" runat="server" /><% } %>
    <uc1:BottomIndex ID="BottomIndex1" runat="server" />
</form>
</body>
</html>
