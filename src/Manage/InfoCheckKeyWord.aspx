<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InfoCheckKeyWord.aspx.cs" Inherits="Web.Manage.InfoCheckKeyWord" %>
<asp:Literal ID="Li1" runat="server" />
