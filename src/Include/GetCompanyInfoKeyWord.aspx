<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetCompanyInfoKeyWord.aspx.cs" Inherits="Web.Include.GetCompanyInfoKeyWord" %>
