<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SinglePageContent.ascx.cs" Inherits="Web.En.Include.SinglePageContent" %>
<asp:Literal ID="SinglePage_Content" runat="server" />
