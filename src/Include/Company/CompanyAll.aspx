<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyAll.aspx.cs" Inherits="Web.Include.Company.CompanyAll1" %>
<%@ Register Src="~/Include/Company/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Company/B1.ascx" TagName="B1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Company/C1.ascx" TagName="C1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/CompanyRight.ascx" TagName="CompanyRight" TagPrefix="uc1" %>
<uc1:A1 ID="A11" runat="server" />
<uc1:B1 ID="B11" runat="server" />
<uc1:C1 ID="C11" runat="server" />
<uc1:CompanyRight ID="CompanyRight1" runat="server" />
