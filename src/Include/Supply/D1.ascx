<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="D1.ascx.cs" Inherits="Web.Include.Supply.D1" %>
