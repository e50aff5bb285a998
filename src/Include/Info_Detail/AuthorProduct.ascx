<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AuthorProduct.ascx.cs" Inherits="Web.Include.Info_Detail.AuthorProduct" %>
<table id="ProductTable" runat="server"><tr><td>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><div><a href="/sd-<%# Eval("UserInfo_ID") %>-<%# Eval("id") %>.html"><asp:Literal ID="Images" runat="server" /><br /><asp:Literal ID="Title" runat="server" Text='<%# Eval("title") %>' /></a><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="UserInfo_ID" runat="server" Visible="false" Text='<%# Eval("UserInfo_ID") %>' /></div></ItemTemplate>
    </asp:Repeater>
</td></tr></table>
<asp:Literal ID="NoProduct" runat="server" />
<a id="moreProduct" runat="server" target="_blank">更多产品</a>
