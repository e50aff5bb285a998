<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.InfoTrade_Class1.A1" %>
<p><a href="/Info.html">资讯</a><asp:Literal ID="LocationTitle" runat="server" /> <span id="ViewTotalNum" runat="server">共 <asp:Literal ID="QueryNum" runat="server" /> 条资讯</span></p>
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
