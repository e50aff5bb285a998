<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RightBusinessAdv.ascx.cs" Inherits="Web.Include.RightBusinessAdv" %>
<%@ Register Src="~/Include/PublicInclude/BusinessTextAds.ascx" TagName="BusinessTextAds" TagPrefix="uc1" %>
<uc1:BusinessTextAds ID="BusinessTextAds1" runat="server" />
