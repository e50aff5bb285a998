<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="C2.ascx.cs" Inherits="Web.Include.Supply.C2" %>
<ul>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><li><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /></li></ItemTemplate>
</asp:Repeater>
</ul>
<ul>
<asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
    <ItemTemplate><li><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /></li></ItemTemplate>
</asp:Repeater>
</ul>
