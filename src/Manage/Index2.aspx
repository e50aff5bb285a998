<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Index2.aspx.cs" Inherits="Web.Manage.Index2" %>
<%@ Register Src="~/Manage/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Manage/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title><asp:Literal ID="PageTitle" runat="server" /></title>
<script type="text/javascript">
    function SelectTab(a, img, id, url) { document.getElementById("left").src = "Left1.aspx?s1=" + id; if (url) document.getElementById("right").src = url; }
    function reinitRightIframe() { }
</script>
</head>
<body onload="OnBodyLoad()">
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <iframe id="left" name="left" src="Left1.aspx"></iframe>
    <iframe id="right" name="right" src="Right1.aspx"></iframe>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
