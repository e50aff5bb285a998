<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebFeature.ascx.cs" Inherits="Web.Include.PublicInclude.WebFeature" %>
<ul>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><li><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /></li></ItemTemplate>
</asp:Repeater>
</ul>
