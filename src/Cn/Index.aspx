<%@ Page Language="C#" AutoEventWireup="true" Inherits="Web.En.Index" %>
<%@ Register Src="~/En/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Cn/Include/Index_Left.ascx" TagName="Index_Left" TagPrefix="uc1" %>
<%@ Register Src="~/Cn/Include/Index_Right.ascx" TagName="Index_Right" TagPrefix="uc1" %>
<%@ Register Src="~/En/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><asp:Literal ID="OptimizeTitle" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:Index_Left ID="Index_Left1" runat="server" />
    <div id="company"><asp:Literal ID="IndexCompany" runat="server" /></div>
    <div id="products">
    <asp:Repeater ID="Rep2" runat="server" OnItemDataBound="Rep2_ItemDataBound">
        <ItemTemplate>
        <div class="product"><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' />
            <a href="/Cn/Product_Detail.aspx?id=<%# Eval("id") %>&amp;UserInfo_ID=<%# Eval("UserInfo_ID") %>"><asp:Literal ID="Images" runat="server" /><br /><asp:Literal ID="Title" runat="server" Mode="Encode" Text='<%# Eval("Title") %>' /></a>
        </div>
        </ItemTemplate>
    </asp:Repeater>
    </div>
    <uc1:Index_Right ID="Index_Right1" runat="server" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
