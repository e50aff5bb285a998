<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfoAll.aspx.cs" Inherits="Web.Include.Info.InfoAll1" %>
<%@ Register Src="~/Include/Info/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/WebShutter.ascx" TagName="WebShutter" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info/B2.ascx" TagName="B2" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info/B3.ascx" TagName="B3" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Info/C1.ascx" TagName="C1" TagPrefix="uc1" %>
<uc1:A1 ID="A11" runat="server" />
<uc1:WebShutter ID="WebShutter1" runat="server" WebColumnsClass2_ID="40" />
<uc1:B2 ID="B21" runat="server" />
<uc1:B3 ID="B31" runat="server" />
<uc1:C1 ID="C11" runat="server" />
