<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SingleClassImagePageList.aspx.cs" Inherits="Web.En.SingleClassImagePageList" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
    <div id="path"><asp:Literal ID="ClassImagePageTitle" runat="server" /></div>
    <h1><asp:Literal ID="ClassImagePageTitle2" runat="server" /></h1>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate>
        <div class="image"><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="images" runat="server" /><br /><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></div>
        </ItemTemplate>
    </asp:Repeater>
</body>
</html>
