<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product.aspx.cs" Inherits="Web.Cn.Product" %>
<%@ Register Src="~/En/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/En/Include/Product_Left.ascx" TagName="Product_Left" TagPrefix="uc1" %>
<%@ Register Src="~/Cn/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:Product_Left ID="Product_Left1" runat="server" />
    <h2><asp:Literal ID="ProductClassTitle" runat="server" /></h2>
    <div id="path"><asp:Literal ID="PathLink" runat="server" /></div>
    <div id="products">
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate>
        <div class="product"><asp:Literal ID="ID" runat="server" Visible="false" Text='<%# Eval("id") %>' />
            <a href="/Cn/Product_Detail.aspx?id=<%# Eval("id") %>&amp;UserInfo_ID=<%# Eval("UserInfo_ID") %>"><asp:Literal ID="Images" runat="server" /><br /><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></a>
        </div><asp:Literal ID="ClearStyle" runat="server" />
        </ItemTemplate>
    </asp:Repeater>
    </div>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
