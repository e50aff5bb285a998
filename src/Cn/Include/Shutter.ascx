<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Shutter.ascx.cs" Inherits="Web.Cn.Include.Shutter" %>
<div id="shutter"><asp:Literal ID="flash" runat="server" /></div>
