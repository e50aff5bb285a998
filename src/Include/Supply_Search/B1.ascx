<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="B1.ascx.cs" Inherits="Web.Include.Supply_Search.B1" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<p><asp:DropDownList ID="ddlRegionProvince" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegionProvince_SelectedIndexChanged" />
<asp:DropDownList ID="ddlRegionCity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegionCity_SelectedIndexChanged" />
<asp:DropDownList ID="ddlMemberTypeStatus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMemberTypeStatus_SelectedIndexChanged" /></p>
<asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
    <ItemTemplate><div id="DivProductStyle" runat="server">
        <a id="url1" runat="server"><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></a>
        <a id="url3" runat="server" target="_blank"><asp:Literal ID="Corpname" runat="server" Mode="Encode" Text='<%# Eval("Corpname") %>' /></a>
        <asp:Literal ID="MemberTypeStatusTable" runat="server" />
        <p><asp:Literal ID="BriefContent" runat="server" Text='<%# Eval("BriefContent") %>' /> <a id="url2" runat="server">详细</a></p>
        <asp:Literal ID="MemberTypeStatusContact" runat="server" />
        <table><tr><td id="ExpandView" runat="server"></td></tr></table>
        <asp:Literal ID="UserInfo_ID" runat="server" Visible="false" Text='<%# Eval("UserInfo_ID") %>' /><asp:Literal ID="CorpProduct_ID" runat="server" Visible="false" Text='<%# Eval("CorpProduct_ID") %>' /><asp:Literal ID="UserName" runat="server" Visible="false" Text='<%# Eval("UserName") %>' /><asp:Literal ID="DomainName" runat="server" Visible="false" Text='<%# Eval("DomainName") %>' /><asp:Literal ID="MemberTypeStatus" runat="server" Visible="false" Text='<%# Eval("MemberTypeStatus") %>' />
    </div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
