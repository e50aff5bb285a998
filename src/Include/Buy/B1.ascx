<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="B1.ascx.cs" Inherits="Web.Include.Buy.B1" %>
<%@ Register Src="~/Include/Buy/CommonBuyWordList.ascx" TagName="CommonBuyWordList" TagPrefix="uc1" %>
<div id="commonBuyWords">
    <uc1:CommonBuyWordList ID="CommonBuyWordList1" runat="server" WebColumnsClass2_ID="41" TopNum="30" />
    <uc1:CommonBuyWordList ID="CommonBuyWordList2" runat="server" WebColumnsClass2_ID="42" TopNum="30" />
    <uc1:CommonBuyWordList ID="CommonBuyWordList3" runat="server" WebColumnsClass2_ID="43" TopNum="30" />
    <uc1:CommonBuyWordList ID="CommonBuyWordList4" runat="server" WebColumnsClass2_ID="44" TopNum="30" />
    <uc1:CommonBuyWordList ID="CommonBuyWordList5" runat="server" WebColumnsClass2_ID="45" TopNum="30" />
    <uc1:CommonBuyWordList ID="CommonBuyWordList6" runat="server" WebColumnsClass2_ID="46" TopNum="30" />
</div>
