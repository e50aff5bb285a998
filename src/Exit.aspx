<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Exit.aspx.cs" Inherits="Web.Exit" %>
