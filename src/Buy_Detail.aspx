<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Buy_Detail.aspx.cs" Inherits="Web.Buy_Detail" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Login/LoginViewContact.ascx" TagName="LoginViewContact" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightBusinessAdv.ascx" TagName="RightBusinessAdv" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" /></title>
<asp:Literal ID="LiOptimizer" runat="server" /></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p><a href="/Buy.html">求购信息</a><asp:Literal ID="BusinessClass" runat="server" /></p>
    <h1><asp:Literal ID="Title" runat="server" /></h1>
    <p>求购数量：<asp:Literal ID="SmallNum" runat="server" /><asp:Literal ID="Units" runat="server" /> 有效期至：<asp:Literal ID="MaturityDate" runat="server" /></p>
    <div id="content"><asp:Literal ID="Content" runat="server" /></div>
    <div id="corp">
        <p>公司：<asp:Literal ID="Corpname" runat="server" /> <asp:Literal ID="LiMemberTypeStatus" runat="server" /> 第 <asp:Literal ID="LiYear" runat="server" /> 年</p>
        <p>所在地：<asp:Literal ID="Address" runat="server" /></p>
    </div>
    <table id="ContactList" runat="server" visible="false">
        <tr><td>联系人：</td><td><asp:Literal ID="RealName2" runat="server" /> <asp:Literal ID="Sex2" runat="server" /></td></tr>
        <tr><td>电话：</td><td><asp:Literal ID="Telephone" runat="server" /></td></tr>
        <tr><td>手机：</td><td><asp:Literal ID="Cellularphone" runat="server" /></td></tr>
        <tr><td>传真：</td><td><asp:Literal ID="Fax" runat="server" /></td></tr>
        <tr><td>QQ：</td><td><asp:Literal ID="QQ" runat="server" /></td></tr>
        <tr><td>网址：</td><td><asp:Literal ID="Url" runat="server" /></td></tr>
    </table>
    <table id="NoExpandMember" runat="server" visible="false">
        <tr><td>您的会员级别不能查看联系方式，请升级为铜牌会员及以上。</td></tr>
    </table>
    <uc1:LoginViewContact ID="LoginViewContact1" runat="server" Visible="false" />
    <uc1:RightBusinessAdv ID="RightBusinessAdv1" runat="server" TableId="2" />
    <asp:Literal ID="CheckJs" runat="server" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
