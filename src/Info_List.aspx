<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Info_List.aspx.cs" Inherits="Web.Info_List" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/InfoTrade_Class1/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightBusinessAdv.ascx" TagName="RightBusinessAdv" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<%@ Register Assembly="Web" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<script runat="server">
    // 资讯类别页签的地址（保留当前行业）
    string TabUrl(int infoClass)
    {
        return "/il-" + Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]) + "-" + Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]) + "-" + Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]) + "-" + infoClass + "-1.html";
    }
</script>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" />资讯</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:A1 ID="A11" runat="server" />
    <ul>
        <li id="InfoClassLi0" runat="server"><a href="<%= TabUrl(0) %>">全部</a></li>
        <li id="InfoClassLi1" runat="server"><a href="<%= TabUrl(1) %>">类别1</a></li>
        <li id="InfoClassLi2" runat="server"><a href="<%= TabUrl(2) %>">类别2</a></li>
        <li id="InfoClassLi3" runat="server"><a href="<%= TabUrl(3) %>">类别3</a></li>
        <li id="InfoClassLi4" runat="server"><a href="<%= TabUrl(4) %>">类别4</a></li>
        <li id="InfoClassLi5" runat="server"><a href="<%= TabUrl(5) %>">类别5</a></li>
        <li id="InfoClassLi6" runat="server"><a href="<%= TabUrl(6) %>">类别6</a></li>
        <li id="InfoClassLi7" runat="server"><a href="<%= TabUrl(7) %>">类别7</a></li>
    </ul>
    <ul>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><li><a href="/id-<%# Eval("UserInfo_ID") %>-<%# Eval("id") %>.html"><%# Eval("Title") %></a> <asp:Literal ID="AddDate" runat="server" Text='<%# Eval("AddDate", "{0:yyyy-MM-dd}") %>' /><asp:Literal ID="Info_ID" runat="server" Visible="false" Text='<%# Eval("id") %>' /></li></ItemTemplate>
    </asp:Repeater>
    </ul>
    <webdiyer:AspNetPager ID="pager" runat="server" OnPageChanged="ChangePage" PageSize="10" />
    <uc1:RightBusinessAdv ID="RightBusinessAdv1" runat="server" TableId="4" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
