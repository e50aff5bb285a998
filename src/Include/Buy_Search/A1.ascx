<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Buy_Search.A1" %>
<p><a href="/Buy.html">求购信息</a><asp:Literal ID="LocationTitle" runat="server" /> 共 <span id="QueryNum"><asp:Literal ID="QueryNum" runat="server" /></span> 条</p>
<table id="KeyWordTag" runat="server"><tr><td>相关关键词：
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><asp:Literal ID="KeyWords" runat="server" Text='<%# Eval("KeyWords") %>' /> </ItemTemplate>
    </asp:Repeater>
</td></tr></table>
