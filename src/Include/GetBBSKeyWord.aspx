<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetBBSKeyWord.aspx.cs" Inherits="Web.Include.GetBBSKeyWord" %>
