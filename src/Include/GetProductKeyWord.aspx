<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetProductKeyWord.aspx.cs" Inherits="Web.Include.GetProductKeyWord" %>
