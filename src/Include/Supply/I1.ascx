<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="I1.ascx.cs" Inherits="Web.Include.Supply.I1" %>
<%@ Register Src="~/Include/Supply/WebBusinessClass.ascx" TagName="WebBusinessClass" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/AdvWord.ascx" TagName="AdvWord" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/AdvImage.ascx" TagName="AdvImage" TagPrefix="uc1" %>
<uc1:WebBusinessClass ID="WebBusinessClass1" runat="server" WebBusinessClass2_ID="4" />
<uc1:AdvWord ID="AdvWord1" runat="server" AdsColumnsClass2_ID="11" TopNum="10" />
<uc1:AdvImage ID="AdvImage1" runat="server" AdsColumnsClass2_ID="12" TopNum="4" />
