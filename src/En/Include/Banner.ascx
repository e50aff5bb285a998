<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Banner.ascx.cs" Inherits="Web.En.Include.Banner" %>
<div id="banner"><asp:Literal ID="banner" runat="server" /></div>
