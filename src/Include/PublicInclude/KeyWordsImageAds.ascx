<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="KeyWordsImageAds.ascx.cs" Inherits="Web.Include.PublicInclude.KeyWordsImageAds" %>
<table id="KeyView" runat="server"><tr><td>
    <h3><asp:Literal ID="SearchTitleStr" runat="server" /></h3>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><table id="DivView" runat="server"><tr><td><asp:Literal ID="FileName" runat="server" Text='<%# Eval("FileName") %>' /><asp:Literal ID="Title" runat="server" Visible="false" Text='<%# Eval("Title") %>' /><asp:Literal ID="TitleUrl" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="Width" runat="server" Visible="false" Text='<%# Eval("Width") %>' /><asp:Literal ID="Height" runat="server" Visible="false" Text='<%# Eval("Height") %>' /><asp:Literal ID="EndDate" runat="server" Visible="false" Text='<%# Eval("EndDate") %>' /></td></tr></table></ItemTemplate>
    </asp:Repeater>
</td></tr></table>
