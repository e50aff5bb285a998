<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Info.A1" %>
<ul>
<asp:Repeater ID="Rep1" runat="server">
    <ItemTemplate><li><a href="/InfoTrade_Class1.aspx?BusinessClass1_ID=<%# Eval("id") %>"><%# Eval("Title") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
