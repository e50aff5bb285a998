<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Right1.aspx.cs" Inherits="Web.Manage.Right1" %>
<%@ Register Src="~/Manage/Right.ascx" TagName="Right" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
    <uc1:Right ID="Right2" runat="server" />
</form>
</body>
</html>
