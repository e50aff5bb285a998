<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Company.aspx.cs" Inherits="Web.Company" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Company/CompanyAll.ascx" TagName="CompanyAll" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>公司库</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <% if (System.IO.File.Exists(Server.MapPath("~/Include/Company/CompanyAll.shtml"))) { %><%= System.IO.File.ReadAllText(Server.MapPath("~/Include/Company/CompanyAll.shtml")) %><% } else { %><uc1:CompanyAll ID="CompanyAll1" runat="server" /><% } %>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
