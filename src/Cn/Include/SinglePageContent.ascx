<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SinglePageContent.ascx.cs" Inherits="Web.Cn.Include.SinglePageContent" %>
<asp:Literal ID="SinglePage_Content" runat="server" />
