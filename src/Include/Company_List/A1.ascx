<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Company_List.A1" %>
<p><a href="/Company.html">公司库</a><asp:Literal ID="LocationTitle" runat="server" /></p>
<p>共找到 <asp:Literal ID="QueryNum" runat="server" /> 家公司</p>
<table>
    <tr id="DataTop" runat="server"><td>
        <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
            <ItemTemplate><span><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /></span> </ItemTemplate>
        </asp:Repeater>
    </td></tr>
    <tr id="DataAll" runat="server"><td>
        <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep1_ItemDataBound">
            <ItemTemplate><span><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /></span> </ItemTemplate>
        </asp:Repeater>
    </td></tr>
    <tr id="DataMore" runat="server"><td>更多</td></tr>
    <tr id="DataLess" runat="server"><td>收起</td></tr>
</table>
