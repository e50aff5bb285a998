<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Buy_List.A1" %>
<p><a href="/Buy.html">求购信息</a><asp:Literal ID="LocationTitle" runat="server" /> 共 <span id="QueryNum"><asp:Literal ID="QueryNum" runat="server" /></span> 条</p>
<table>
    <tr id="DataTop" runat="server"><td>
        <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
            <ItemTemplate><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /> </ItemTemplate>
        </asp:Repeater>
    </td></tr>
    <tr id="DataMore" runat="server"><td><a href="#DataAll">更多</a></td></tr>
    <tr id="DataAll" runat="server"><td>
        <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep1_ItemDataBound">
            <ItemTemplate><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /> </ItemTemplate>
        </asp:Repeater>
    </td></tr>
</table>
