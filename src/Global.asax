<%@ Application Language="C#" Inherits="Web.Global" %>
