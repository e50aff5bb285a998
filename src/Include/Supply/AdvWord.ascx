<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdvWord.ascx.cs" Inherits="Web.Include.Supply.AdvWord" %>
<table><tr>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><td id="TdRow" runat="server">[<a href="<%# Web.WebUtil.HrefValue(Eval("Class1Url") as string) %>" target="_blank"><%# HttpUtility.HtmlEncode(Eval("Class1Title")) %></a>] <a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></td></ItemTemplate>
</asp:Repeater>
</tr></table>
