<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Supply_List.A1" %>
<p><a href="/Supply.html">供应信息</a><asp:Literal ID="LocationTitle" runat="server" /> 共 <asp:Literal ID="QueryNum" runat="server" /> 条</p>
<table>
    <tr id="DataTop" runat="server"><td runat="server"><asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /> </ItemTemplate>
    </asp:Repeater></td></tr>
    <tr id="DataMore" runat="server"><td runat="server">更多</td></tr>
    <tr id="DataAll" runat="server"><td runat="server"><asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /> </ItemTemplate>
    </asp:Repeater></td></tr>
    <tr id="DataLess" runat="server"><td runat="server">收起</td></tr>
</table>
