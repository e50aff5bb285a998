<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="B1.ascx.cs" Inherits="Web.Include.Supply.B1" %>
<ul>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><li><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /> <%# Eval("TextValue") %></li></ItemTemplate>
</asp:Repeater>
</ul>
<ul>
<asp:Repeater ID="Rep3" runat="server">
    <ItemTemplate><li><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><%# HttpUtility.HtmlEncode(Eval("Title")) %></a> <%# Eval("TextValue") %></li></ItemTemplate>
</asp:Repeater>
</ul>
