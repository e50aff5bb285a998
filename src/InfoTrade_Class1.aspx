<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfoTrade_Class1.aspx.cs" Inherits="Web.InfoTrade_Class1" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/InfoTrade_Class1/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/WebShutter.ascx" TagName="WebShutter" TagPrefix="uc1" %>
<%@ Register Src="~/Include/InfoTrade_Class1/BigInfoClassList.ascx" TagName="BigInfoClassList" TagPrefix="uc1" %>
<%@ Register Src="~/Include/InfoTrade_Class1/SmallInfoClassList.ascx" TagName="SmallInfoClassList" TagPrefix="uc1" %>
<%@ Register Src="~/Include/AdvBanner.ascx" TagName="AdvBanner" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightBusinessAdv.ascx" TagName="RightBusinessAdv" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" />_资讯</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:A1 ID="A11" runat="server" />
    <uc1:WebShutter ID="WebShutter1" runat="server" WebColumnsClass2_ID="53" IsBusinessClass1="true" />
    <h3><asp:Literal ID="BusinessClass1_Title" runat="server" /></h3>
    <uc1:BigInfoClassList ID="BigInfoClassList1" runat="server" WebColumnsClass2_ID="54" />
    <h3><asp:Literal ID="BusinessClass1_Title2" runat="server" /></h3>
    <uc1:SmallInfoClassList ID="SmallInfoClassList1" runat="server" WebColumnsClass2_ID="55" />
    <h3><asp:Literal ID="BusinessClass1_Title3" runat="server" /></h3>
    <uc1:BigInfoClassList ID="BigInfoClassList2" runat="server" WebColumnsClass2_ID="56" />
    <uc1:AdvBanner ID="AdvBanner1" runat="server" AdsColumnsClass2_ID="41" />
    <h3><asp:Literal ID="BusinessClass1_Title4" runat="server" /></h3>
    <uc1:SmallInfoClassList ID="SmallInfoClassList2" runat="server" WebColumnsClass2_ID="57" />
    <h3><asp:Literal ID="BusinessClass1_Title5" runat="server" /></h3>
    <uc1:BigInfoClassList ID="BigInfoClassList3" runat="server" WebColumnsClass2_ID="58" />
    <h3><asp:Literal ID="BusinessClass1_Title6" runat="server" /></h3>
    <uc1:SmallInfoClassList ID="SmallInfoClassList3" runat="server" WebColumnsClass2_ID="59" />
    <h3><asp:Literal ID="BusinessClass1_Title7" runat="server" /></h3>
    <uc1:BigInfoClassList ID="BigInfoClassList4" runat="server" WebColumnsClass2_ID="60" />
    <uc1:RightBusinessAdv ID="RightBusinessAdv1" runat="server" TableId="4" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
