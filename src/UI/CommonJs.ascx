<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonJs.cs" Inherits="Web.UI.CommonJs" %>
