<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="B1.ascx.cs" Inherits="Web.Include.Company.B1" %>
<ul>
<asp:Repeater ID="Rep1" runat="server">
    <ItemTemplate><li><a href="cl-0-0-0-<%# Eval("id") %>-1.html"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
