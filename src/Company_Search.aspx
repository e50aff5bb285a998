<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Company_Search.aspx.cs" Inherits="Web.Company_Search" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Company_Search/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Company_Search/B1.ascx" TagName="B1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/RightKeyWordsImageAds.ascx" TagName="RightKeyWordsImageAds" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="TitleStr" runat="server" />公司搜索</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <uc1:A1 ID="A11" runat="server" />
    <uc1:B1 ID="B11" runat="server" />
    <uc1:RightKeyWordsImageAds ID="RightKeyWordsImageAds1" runat="server" />
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
