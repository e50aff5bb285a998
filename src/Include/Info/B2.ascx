<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="B2.ascx.cs" Inherits="Web.Include.Info.B2" %>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><h3><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /></h3></ItemTemplate>
</asp:Repeater>
<ul>
<asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
    <ItemTemplate><li id="ViewLi" runat="server"><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /></li></ItemTemplate>
</asp:Repeater>
</ul>
