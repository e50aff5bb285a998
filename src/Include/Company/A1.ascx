<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Company.A1" %>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><dl><dt><%# Eval("Title") %><asp:Literal ID="WebBusinessClass2_ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /></dt>
        <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
            <ItemTemplate><dd><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /></dd></ItemTemplate>
        </asp:Repeater></dl></ItemTemplate>
</asp:Repeater>
