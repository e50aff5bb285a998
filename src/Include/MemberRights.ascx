<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MemberRights.ascx.cs" Inherits="Web.Include.MemberRights" %>
<%@ Register Src="~/Include/PublicInclude/WebFeature.ascx" TagName="WebFeature" TagPrefix="uc1" %>
<div id="memberRights">
    <uc1:WebFeature ID="WebFeature1" runat="server" WebColumnsClass2_ID="1" />
    <uc1:WebFeature ID="WebFeature2" runat="server" WebColumnsClass2_ID="2" />
    <uc1:WebFeature ID="WebFeature3" runat="server" WebColumnsClass2_ID="3" />
    <uc1:WebFeature ID="WebFeature4" runat="server" WebColumnsClass2_ID="4" />
    <uc1:WebFeature ID="WebFeature5" runat="server" WebColumnsClass2_ID="5" />
</div>
