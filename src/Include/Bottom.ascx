<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Bottom.ascx.cs" Inherits="Web.Include.Bottom" %>
<%@ Register Src="~/Include/MemberRights.ascx" TagName="MemberRights" TagPrefix="uc1" %>
<%@ Register Src="~/Include/BottomIndex.ascx" TagName="BottomIndex" TagPrefix="uc1" %>
<uc1:MemberRights ID="MemberRights1" runat="server" />
<uc1:BottomIndex ID="BottomIndex1" runat="server" />
