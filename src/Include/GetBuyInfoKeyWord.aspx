<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetBuyInfoKeyWord.cs" Inherits="Web.Include.GetBuyInfoKeyWord" %>
