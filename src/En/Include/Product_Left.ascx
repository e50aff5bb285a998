<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Product_Left.ascx.cs" Inherits="Web.En.Include.Product_Left" %>
<div id="productLeft">
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <HeaderTemplate><ul></HeaderTemplate>
        <ItemTemplate>
        <li><asp:Literal ID="CorpProductClass1_ID" runat="server" Visible="false" Text='<%# Eval("id") %>' />
            <a href="/<%# Web.BasePage.Folder %>/Product.aspx?CorpProductClass1_ID=<%# Eval("id") %>&amp;UserInfo_ID=<%# UserInfo_ID() %>"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a>
            <ul>
            <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
                <ItemTemplate>
                <li><asp:Literal ID="CorpProductClass2_ID" runat="server" Visible="false" Text='<%# Eval("id") %>' />
                    <a href="/<%# Web.BasePage.Folder %>/Product.aspx?CorpProductClass1_ID=<%# Eval("CorpProductClass1_ID") %>&amp;CorpProductClass2_ID=<%# Eval("id") %>&amp;UserInfo_ID=<%# UserInfo_ID() %>"><asp:Literal ID="Title" runat="server" Text='<%# Eval("Title") %>' /></a><span id="Class31" runat="server" visible="false">+</span>
                    <ul id="Class32" runat="server" visible="false">
                    <asp:Repeater ID="Rep3" runat="server" OnItemDataBound="Rep3_ItemDataBound">
                        <ItemTemplate>
                        <li><asp:HyperLink ID="HLinkClass3" runat="server" Text='<%# Eval("Title") %>' /><asp:Literal ID="CorpProductClass2_ID" runat="server" Visible="false" Text='<%# Eval("CorpProductClass2_ID") %>' /><asp:Literal ID="CorpProductClass3_ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /></li>
                        </ItemTemplate>
                    </asp:Repeater>
                    </ul>
                </li>
                </ItemTemplate>
            </asp:Repeater>
            </ul>
        </li>
        </ItemTemplate>
        <FooterTemplate></ul></FooterTemplate>
    </asp:Repeater>
    <p><asp:TextBox ID="keyword" runat="server" /><asp:ImageButton ID="productImgbtn" runat="server" AlternateText="Search" OnClick="productImgbtn_Click" /></p>
</div>
