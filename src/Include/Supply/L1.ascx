<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="L1.ascx.cs" Inherits="Web.Include.Supply.L1" %>
<ul>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><li><asp:Literal ID="FileName" runat="server" Text='<%# Eval("FileName") %>' /><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /></li></ItemTemplate>
</asp:Repeater>
</ul>
