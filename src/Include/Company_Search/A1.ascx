<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Company_Search.A1" %>
<p><a href="/Company.html">公司库</a><asp:Literal ID="LocationTitle" runat="server" /></p>
<p>共找到 <asp:Literal ID="QueryNum" runat="server" /> 家公司</p>
<table id="KeyWordTag" runat="server"><tr><td>相关搜索：
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><asp:Literal ID="KeyWords" runat="server" Text='<%# Eval("KeyWords") %>' /> </ItemTemplate>
    </asp:Repeater>
</td></tr></table>
