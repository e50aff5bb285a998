<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="J1.ascx.cs" Inherits="Web.Include.Supply.J1" %>
<%@ Register Src="~/Include/AdvBanner.ascx" TagName="AdvBanner" TagPrefix="uc1" %>
<uc1:AdvBanner ID="AdvBanner1" runat="server" AdsColumnsClass2_ID="3" />
