<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="C1.ascx.cs" Inherits="Web.Include.Info.C1" %>
<%@ Register Src="~/Include/AdvBanner.ascx" TagName="AdvBanner" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info/Info_List.ascx" TagName="Info_List" TagPrefix="uc1" %>
<uc1:AdvBanner ID="AdvBanner1" runat="server" AdsColumnsClass2_ID="40" />
<uc1:Info_List ID="Info_List1" runat="server" WebColumnsClass2_ID="41" />
<uc1:Info_List ID="Info_List2" runat="server" WebColumnsClass2_ID="42" />
<uc1:Info_List ID="Info_List3" runat="server" WebColumnsClass2_ID="43" />
<uc1:Info_List ID="Info_List4" runat="server" WebColumnsClass2_ID="44" />
<uc1:Info_List ID="Info_List5" runat="server" WebColumnsClass2_ID="45" />
<uc1:Info_List ID="Info_List6" runat="server" WebColumnsClass2_ID="46" />
<uc1:Info_List ID="Info_List7" runat="server" WebColumnsClass2_ID="47" />
<uc1:Info_List ID="Info_List8" runat="server" WebColumnsClass2_ID="48" />
<uc1:Info_List ID="Info_List9" runat="server" WebColumnsClass2_ID="49" />
<uc1:Info_List ID="Info_List10" runat="server" WebColumnsClass2_ID="50" />
<uc1:Info_List ID="Info_List11" runat="server" WebColumnsClass2_ID="51" />
<uc1:Info_List ID="Info_List12" runat="server" WebColumnsClass2_ID="52" />
