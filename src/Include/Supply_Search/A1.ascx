<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Supply_Search.A1" %>
<p><a href="/Supply.html">供应信息</a><asp:Literal ID="LocationTitle" runat="server" /> 共 <asp:Literal ID="QueryNum" runat="server" /> 条</p>
<table id="KeyWordTag" runat="server">
    <tr><td>相关关键词：<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><asp:Literal ID="KeyWords" runat="server" Text='<%# Eval("KeyWords") %>' /> </ItemTemplate>
    </asp:Repeater></td></tr>
</table>
