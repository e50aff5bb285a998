<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Quit.aspx.cs" Inherits="Web.Manage.Quit" %>
