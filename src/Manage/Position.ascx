<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Position.ascx.cs" Inherits="Web.Manage.Position" %>
<asp:Literal ID="posi" runat="server" />
