<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Top.ascx.cs" Inherits="Web.Include.Top" %>
<div id="top">
    <span id="LoginOut" runat="server"><a href="/Login.aspx">登录</a> <a href="/Register.aspx">免费注册</a></span>
    <span id="LoginIn" runat="server"><asp:Literal ID="HelloUserName" runat="server" /> <a href="/Manage/Customer/UserManage.aspx">管理中心</a> <a href="/Exit.aspx">退出</a></span>
    <ul>
        <li id="supplyMenu" runat="server"><a href="/Supply.html">供应</a></li>
        <li id="buyMenu" runat="server"><a href="/Buy.html">求购</a></li>
        <li id="companyMenu" runat="server"><a href="/Company.html">公司</a></li>
        <li id="infoMenu" runat="server"><a href="/Info.html">资讯</a></li>
        <li id="bbsMenu" runat="server"><a href="/BBS.html">商友</a></li>
    </ul>
    <img id="menuImg" runat="server" alt="" />
    <table><tr><td id="menuMaintainValue" runat="server">我的询/报价单</td></tr></table>
    <select id="SearchType" runat="server">
        <option value="Supply.html">供应</option>
        <option value="Buy.html">求购</option>
        <option value="Company.html">公司</option>
        <option value="Info.html">资讯</option>
        <option value="BBS.html">商友</option>
    </select>
    <asp:Literal ID="LijqkeywordUrl" runat="server" />
</div>
