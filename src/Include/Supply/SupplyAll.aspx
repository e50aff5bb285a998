<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SupplyAll.aspx.cs" Inherits="Web.Include.Supply.SupplyAll1" %>
<%@ Register Src="~/Include/Supply/A1.ascx" TagName="A1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/B1.ascx" TagName="B1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/B2.ascx" TagName="B2" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/B3.ascx" TagName="B3" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/C1.ascx" TagName="C1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/C2.ascx" TagName="C2" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/C3.ascx" TagName="C3" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/D1.ascx" TagName="D1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/E1.ascx" TagName="E1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/F1.ascx" TagName="F1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/G1.ascx" TagName="G1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/H1.ascx" TagName="H1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/I1.ascx" TagName="I1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/J1.ascx" TagName="J1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/MemberRights.ascx" TagName="MemberRights" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/L1.ascx" TagName="L1" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Supply/M1.ascx" TagName="M1" TagPrefix="uc1" %>
<uc1:A1 ID="A11" runat="server" />
<uc1:B1 ID="B11" runat="server" />
<uc1:B2 ID="B21" runat="server" />
<uc1:B3 ID="B31" runat="server" />
<uc1:C1 ID="C11" runat="server" />
<uc1:C2 ID="C21" runat="server" />
<uc1:C3 ID="C31" runat="server" />
<uc1:D1 ID="D11" runat="server" />
<uc1:E1 ID="E11" runat="server" />
<uc1:F1 ID="F11" runat="server" />
<uc1:G1 ID="G11" runat="server" />
<uc1:H1 ID="H11" runat="server" />
<uc1:I1 ID="I11" runat="server" />
<uc1:J1 ID="J11" runat="server" />
<uc1:MemberRights ID="MemberRights1" runat="server" />
<uc1:L1 ID="L11" runat="server" />
<uc1:M1 ID="M11" runat="server" />
