<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Bottom.ascx.cs" Inherits="Web.En.Include.Bottom" %>
<%@ Register Src="~/En/Include/SinglePageContent.ascx" TagName="SinglePageContent" TagPrefix="uc1" %>
<div id="bottom">
    <uc1:SinglePageContent ID="SinglePageContent1" runat="server" ValueNum="99" />
    <asp:Literal ID="BottomContent" runat="server" />
</div>
