<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdvBanner.ascx.cs" Inherits="Web.Include.AdvBanner" %>
<asp:Literal ID="banner" runat="server" />
