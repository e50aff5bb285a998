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
    <table><tr><td id="menuMaintainValue" runat="server" Visible="false">我的询/报价单</td></tr></table>
    <select id="SearchType" runat="server">
        <option value="Supply.html">供应</option>
        <option value="Buy.html">求购</option>
        <option value="Company.html">公司</option>
        <option value="Info.html">资讯</option>
        <option value="BBS.html">商友</option>
    </select>
    <input id="keyword" list="keywordList" autocomplete="off" oninput="TopSuggest(this.value)" /><datalist id="keywordList"></datalist>
    <input type="button" value="搜索" onclick="TopSearch()" />
    <asp:Literal ID="LijqkeywordUrl" runat="server" />
    <script type="text/javascript">
        function TopSearch() {
            var kw = document.getElementById("keyword").value.trim(), type = document.getElementById("<%= SearchType.ClientID %>").value;
            var prefix = { "Supply.html": "ss", "Buy.html": "bs", "Company.html": "cs", "Info.html": "is" }[type];
            if (kw != "") location.href = prefix ? "/" + prefix + (prefix == "is" ? "-1-" : "-0-0-0-1-") + encodeURIComponent(kw).replace(/%/g, "$") + ".html" : "/" + type;
        }
        function TopSuggest(kw) {
            var x = new XMLHttpRequest();
            x.open("GET", "/Include/" + document.getElementById("jqkeywordUrl").value + ".aspx?KeyWord=" + encodeURIComponent(kw));
            x.onload = function () {
                var list = document.getElementById("keywordList"), words = x.responseXML ? x.responseXML.getElementsByTagName("word") : [];
                list.innerHTML = "";
                for (var i = 0; i < words.length; i++) list.appendChild(new Option(words[i].textContent, words[i].textContent));
            };
            x.send();
        }
    </script>
</div>
