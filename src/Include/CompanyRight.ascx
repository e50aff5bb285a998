<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CompanyRight.ascx.cs" Inherits="Web.Include.CompanyRight" %>
<%@ Register Src="~/Include/PublicInclude/PublicAdv1.ascx" TagName="PublicAdv1" TagPrefix="uc1" %>
<p><asp:Literal ID="totalCompany" runat="server" /></p>
<ul>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><li><a href="<%# Web.WebUtil.HrefValue(Eval("Url") as string) %>" target="_blank"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><asp:Literal ID="TitleColor" runat="server" Visible="false" Text='<%# Eval("TitleColor") %>' /></li></ItemTemplate>
</asp:Repeater>
</ul>
<uc1:PublicAdv1 ID="PublicAdv11" runat="server" AdsColumnsClass2_ID="3" DefaultWidth="200" DefaultHeight="200" />
