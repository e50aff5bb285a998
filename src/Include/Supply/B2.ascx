<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="B2.ascx.cs" Inherits="Web.Include.Supply.B2" %>
<div><asp:Literal ID="FirstImg" runat="server" /></div>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="FileName" runat="server" Visible="false" Text='<%# Eval("FileName") %>' /></ItemTemplate>
</asp:Repeater>
<asp:Literal ID="PicArray" runat="server" />
