<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonJs.ascx.cs" Inherits="Web.UI.CommonJs" %>
