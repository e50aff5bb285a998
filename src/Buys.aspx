<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Buys.aspx.cs" Inherits="Web.Buys" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Buy/BuyAll.ascx" TagName="BuyAll" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>求购信息</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:BuyAll ID="BuyAll1" runat="server" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
