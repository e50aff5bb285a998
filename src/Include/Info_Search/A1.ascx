<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Info_Search.A1" %>
<p><a href="/Info.html">资讯</a><asp:Literal ID="LocationTitle" runat="server" /> <span id="ViewTotalNum" runat="server">共找到 <asp:Literal ID="QueryNum" runat="server" /> 条资讯</span></p>
<table id="KeyWordTag" runat="server"><tr><td>相关搜索：
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><asp:Literal ID="KeyWords" runat="server" Text='<%# Eval("KeyWords") %>' /> </ItemTemplate>
    </asp:Repeater>
</td></tr></table>
