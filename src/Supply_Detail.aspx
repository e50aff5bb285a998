<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Supply_Detail.aspx.cs" Inherits="Web.Supply_Detail" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightBusinessAdv.ascx" TagName="RightBusinessAdv" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" />_供应信息</title>
<asp:Literal ID="LiOptimizer" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p><a href="/Supply.html">供应信息</a><asp:Literal ID="BusinessClass" runat="server" /></p>
    <div><asp:Literal ID="Images" runat="server" /> <a id="djfd" runat="server">查看大图</a></div>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p>价格：<asp:Literal ID="MemberPrice" runat="server" /><asp:Literal ID="Units" runat="server" /></p>
    <p>最小起订量：<asp:Literal ID="SmallNum" runat="server" /><asp:Literal ID="Units2" runat="server" /></p>
    <p>有效期至：<asp:Literal ID="MaturityDate" runat="server" /></p>
    <p>关键词：<asp:Literal ID="KeyWord" runat="server" /></p>
    <div><asp:Literal ID="Content" runat="server" /></div>
    <h2><asp:Literal ID="Corpname" runat="server" /></h2>
    <p><asp:Literal ID="LiMemberTypeStatus" runat="server" /> 第 <asp:Literal ID="LiYear" runat="server" /> 年 <asp:Literal ID="Certificate" runat="server" /></p>
    <p><asp:Literal ID="WebSiteTitle" runat="server" />：<asp:Literal ID="WebSite" runat="server" /></p>
    <p>联系人：<asp:Literal ID="RealName2" runat="server" /> <asp:Literal ID="Sex2" runat="server" /></p>
    <p>电话：<asp:Literal ID="Telephone" runat="server" /></p>
    <p>手机：<asp:Literal ID="Cellularphone" runat="server" /></p>
    <p>传真：<asp:Literal ID="Fax" runat="server" /></p>
    <p>QQ：<asp:Literal ID="QQ" runat="server" /></p>
    <p>网址：<asp:Literal ID="Url" runat="server" /></p>
    <p>地区：<asp:Literal ID="Address" runat="server" /></p>
    <p><a id="moreProduct" runat="server" target="_blank">更多产品</a></p>
    <ul>
    <asp:Repeater ID="Rep1" runat="server" OnItemDataBound="Rep1_ItemDataBound">
        <ItemTemplate><li><a href="/sd-<%# Eval("UserInfo_ID") %>-<%# Eval("id") %>.html"><asp:Literal ID="Images" runat="server" /><asp:Literal ID="Title" runat="server" Text='<%# Eval("title") %>' /></a><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="UserInfo_ID" runat="server" Visible="false" Text='<%# Eval("UserInfo_ID") %>' /></li></ItemTemplate>
    </asp:Repeater>
    </ul>
    <asp:Literal ID="NoProduct" runat="server" />
    <uc1:RightBusinessAdv ID="RightBusinessAdv1" runat="server" TableId="1" />
    <asp:Literal ID="CheckJs" runat="server" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
