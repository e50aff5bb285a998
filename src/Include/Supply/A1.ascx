<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="A1.ascx.cs" Inherits="Web.Include.Supply.A1" %>
<h2>供应信息</h2>
