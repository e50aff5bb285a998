<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductClass1.aspx.cs" Inherits="Web.En.ProductClass1" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate>
        <div class="productclass"><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' />
            <a href="/En/Product.aspx?CorpProductClass1_ID=<%# Eval("id") %>&amp;UserInfo_ID=<%# UserInfo_ID() %>"><asp:Literal ID="images" runat="server" /><br /><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></a>
            <p><asp:Literal ID="TxtContent" runat="server" /></p>
        </div>
        </ItemTemplate>
    </asp:Repeater>
</body>
</html>
