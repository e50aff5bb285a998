<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BuyRight.ascx.cs" Inherits="Web.Include.BuyRight" %>
<%@ Register Src="~/Include/Buy/NewBuy.ascx" TagName="NewBuy" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Buy/HowBuy.ascx" TagName="HowBuy" TagPrefix="uc1" %>
<%@ Register Src="~/Include/PublicInclude/PublicAdv1.ascx" TagName="PublicAdv1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/PublicInclude/PublicAdv2.ascx" TagName="PublicAdv2" TagPrefix="uc1" %>
<div id="buyRight">
    <uc1:NewBuy ID="NewBuy1" runat="server" />
    <uc1:HowBuy ID="HowBuy1" runat="server" />
    <uc1:PublicAdv1 ID="PublicAdv11" runat="server" AdsColumnsClass2_ID="11" DefaultWidth="200" DefaultHeight="200" />
    <uc1:PublicAdv2 ID="PublicAdv21" runat="server" AdsColumnsClass2_ID="12" DefaultWidth="200" DefaultHeight="200" />
</div>
