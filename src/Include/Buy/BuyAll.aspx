<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BuyAll.aspx.cs" Inherits="Web.Include.Buy.BuyAll1" %>
<%@ Register Src="~/Include/Buy/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Buy/B1.ascx" TagName="B1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/BuyRight.ascx" TagName="BuyRight" TagPrefix="uc1" %>
<form id="form1" runat="server">
<uc1:A1 ID="A11" runat="server" />
<uc1:B1 ID="B11" runat="server" />
<uc1:BuyRight ID="BuyRight1" runat="server" />
</form>
