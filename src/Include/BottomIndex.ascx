<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BottomIndex.ascx.cs" Inherits="Web.Include.BottomIndex" %>
<div id="bottom"><a href="/Supply.html">供应</a> | <a href="/Buy.html">求购</a> | <a href="/Company.html">公司</a> | <a href="/Info.html">资讯</a> | <a href="/Register.aspx">免费注册</a></div>
