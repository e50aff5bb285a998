<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetBuyInfoKeyWord.aspx.cs" Inherits="Web.Include.GetBuyInfoKeyWord" %>
