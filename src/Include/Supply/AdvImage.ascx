<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdvImage.ascx.cs" Inherits="Web.Include.Supply.AdvImage" %>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><div id="DivView" runat="server"><asp:Literal ID="FileName" runat="server" Text='<%# Eval("FileName") %>' /><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></div></ItemTemplate>
</asp:Repeater>
