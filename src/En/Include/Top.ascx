<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Top.ascx.cs" Inherits="Web.En.Include.Top" %>
<%@ Register Src="~/UI/CommonJs.ascx" TagName="CommonJs" TagPrefix="uc1" %>
<%@ Register Src="~/En/Include/Banner.ascx" TagName="Banner" TagPrefix="uc1" %>
<uc1:CommonJs ID="CommonJs1" runat="server" />
<div id="top">
    <div id="language"><asp:Literal ID="LanguageVersionLink" runat="server" /></div>
    <ul id="topnav"><asp:Literal ID="PageLink" runat="server" /></ul>
    <uc1:Banner ID="Banner1" runat="server" />
</div>
