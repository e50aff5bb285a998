<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Buy.A1" %>
<div id="buyClass">
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><h3><%# Eval("Title") %></h3><asp:Literal ID="WebBusinessClass2_ID" runat="server" Visible="false" Text='<%# Eval("id") %>' />
        <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
            <ItemTemplate><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /> </ItemTemplate>
        </asp:Repeater>
    </ItemTemplate>
</asp:Repeater>
</div>
