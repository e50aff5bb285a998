<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WebBusinessClass.ascx.cs" Inherits="Web.Include.Supply.WebBusinessClass" %>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><dl><dt><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="IsNotClass3" runat="server" Visible="false" Text='<%# Eval("IsNotClass3") %>' /></dt>
        <dd><asp:Repeater ID="Rep2" runat="server"><ItemTemplate><a href="sl-<%# Eval("Url") %>-1.html"><%# Eval("Title") %></a> </ItemTemplate></asp:Repeater></dd></dl></ItemTemplate>
</asp:Repeater>
