<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebShutter.ascx.cs" Inherits="Web.Include.WebShutter" %>
<asp:Literal ID="banner" runat="server" />
