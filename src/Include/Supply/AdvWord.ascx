<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdvWord.ascx.cs" Inherits="Web.Include.Supply.AdvWord" %>
<table><tr>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><td id="TdRow" runat="server">[<a href="<%# Eval("Class1Url") %>" target="_blank"><%# Eval("Class1Title") %></a>] <a href="<%# Eval("Url") %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></td></ItemTemplate>
</asp:Repeater>
</tr></table>
