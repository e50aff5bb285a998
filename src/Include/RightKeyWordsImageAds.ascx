<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RightKeyWordsImageAds.ascx.cs" Inherits="Web.Include.RightKeyWordsImageAds" %>
<%@ Register Src="~/Include/PublicInclude/KeyWordsImageAds.ascx" TagName="KeyWordsImageAds" TagPrefix="uc1" %>
<%@ Register Src="~/Include/PublicInclude/PublicAdv1.ascx" TagName="PublicAdv1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/PublicInclude/PublicAdv2.ascx" TagName="PublicAdv2" TagPrefix="uc1" %>
<uc1:KeyWordsImageAds ID="KeyWordsImageAds1" runat="server" DefaultWidth="200" DefaultHeight="200" />
<uc1:PublicAdv1 ID="PublicAdv11" runat="server" AdsColumnsClass2_ID="1" DefaultWidth="200" DefaultHeight="200" />
<uc1:PublicAdv2 ID="PublicAdv21" runat="server" AdsColumnsClass2_ID="2" DefaultWidth="200" DefaultHeight="200" />
