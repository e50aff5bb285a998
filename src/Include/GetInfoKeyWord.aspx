<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetInfoKeyWord.aspx.cs" Inherits="Web.Include.GetInfoKeyWord" %>
