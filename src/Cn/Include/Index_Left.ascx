<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Index_Left.ascx.cs" Inherits="Web.Cn.Include.Index_Left" %>
<%@ Register Src="~/Cn/Include/Shutter.ascx" TagName="Shutter" TagPrefix="uc1" %>
<%@ Register Src="~/Cn/Include/SinglePageContent.ascx" TagName="SinglePageContent" TagPrefix="uc1" %>
<div id="indexLeft">
    <uc1:Shutter ID="Shutter1" runat="server" CorpFontShutterClass1_ValueNum="1" />
    <uc1:SinglePageContent ID="SinglePageContent1" runat="server" ValueNum="3" />
</div>
