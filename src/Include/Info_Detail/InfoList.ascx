<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="InfoList.ascx.cs" Inherits="Web.Include.Info_Detail.InfoList" %>
<%@ Register Src="~/Include/Info_Detail/InfoListIco.ascx" TagName="InfoListIco" TagPrefix="uc1" %>
<h4><asp:Literal ID="BusinessClass1_Title" runat="server" /> <a id="moreInfo1" runat="server">更多</a></h4>
<uc1:InfoListIco ID="InfoListIco1" runat="server" WebColumnsClass2_ID="61" />
<h4><asp:Literal ID="BusinessClass1_Title2" runat="server" /> <a id="moreInfo2" runat="server">更多</a></h4>
<uc1:InfoListIco ID="InfoListIco2" runat="server" WebColumnsClass2_ID="62" />
<h4><asp:Literal ID="BusinessClass1_Title3" runat="server" /> <a id="moreInfo3" runat="server">更多</a></h4>
<uc1:InfoListIco ID="InfoListIco3" runat="server" WebColumnsClass2_ID="63" />
<h4><asp:Literal ID="BusinessClass1_Title4" runat="server" /> <a id="moreInfo4" runat="server">更多</a></h4>
<uc1:InfoListIco ID="InfoListIco4" runat="server" WebColumnsClass2_ID="64" />
