<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BusinessTextAds.ascx.cs" Inherits="Web.Include.PublicInclude.BusinessTextAds" %>
<table id="TextAdsView" runat="server"><tr><td>
    <h3><asp:Literal ID="BusinessClass1Title" runat="server" /></h3>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><p id="AdvView" runat="server"><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></p></ItemTemplate>
    </asp:Repeater>
    <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
        <ItemTemplate><div id="DivView" runat="server"><asp:Literal ID="FileName" runat="server" Text='<%# Eval("FileName") %>' /><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></div></ItemTemplate>
    </asp:Repeater>
</td></tr></table>
