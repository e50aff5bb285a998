<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Index_Right.ascx.cs" Inherits="Web.Cn.Include.Index_Right" %>
<div id="indexRight">
    <h3><asp:Literal ID="ClassImagePageTitle" runat="server" /></h3>
    <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
        <ItemTemplate>
        <p><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="images" runat="server" /><br /><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></p>
        </ItemTemplate>
    </asp:Repeater>
    <p><asp:TextBox ID="keyword" runat="server" /><asp:ImageButton ID="productImgbtn" runat="server" AlternateText="搜索" OnClick="productImgbtn_Click" /></p>
    <p><asp:DropDownList ID="FriendLink" runat="server" AutoPostBack="true" OnSelectedIndexChanged="FriendLink_SelectedIndexChanged" /></p>
</div>
