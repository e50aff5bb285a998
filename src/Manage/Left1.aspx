<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Left1.aspx.cs" Inherits="Web.Manage.Left1" %>
<%@ Register Src="~/Manage/Left.ascx" TagName="Left" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title></title></head>
<body>
<form id="form1" runat="server">
    <uc1:Left ID="Left3" runat="server" />
</form>
</body>
</html>
