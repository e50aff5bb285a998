<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HowBuy.ascx.cs" Inherits="Web.Include.Buy.HowBuy" %>
<h3>如何采购</h3>
<p><a href="/Register.aspx">免费注册</a> <a href="/Login.aspx">会员登录</a></p>
