<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PublicAdv2.ascx.cs" Inherits="Web.Include.PublicInclude.PublicAdv2" %>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><table id="DivView" runat="server"><tr><td><asp:Literal ID="FileName" runat="server" Text='<%# Eval("FileName") %>' /><asp:Literal ID="Title" runat="server" Visible="false" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="AdsColumnsClass2_ID" runat="server" Visible="false" Text='<%# Eval("AdsColumnsClass2_ID") %>' /><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></td></tr></table></ItemTemplate>
</asp:Repeater>
