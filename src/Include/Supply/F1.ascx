<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="F1.ascx.cs" Inherits="Web.Include.Supply.F1" %>
