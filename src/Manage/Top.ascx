<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Top.ascx.cs" Inherits="Web.Manage.Top" %>
<asp:Literal ID="topText" runat="server" />
<ul>
<asp:Repeater ID="RepTop" runat="server" OnItemDataBound="RepTop_ItemDataBound">
    <ItemTemplate><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="ValueNum" runat="server" Visible="false" Text='<%# Eval("ValueNum") %>' /><asp:Literal ID="title" runat="server" Visible="false" Text='<%# Eval("Title") %>' /><asp:Literal ID="topli" runat="server" /></ItemTemplate>
</asp:Repeater>
</ul>
<a href="Quit.aspx" target="_top">退出</a>
