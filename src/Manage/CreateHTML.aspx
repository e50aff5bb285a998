<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CreateHTML.aspx.cs" Inherits="Web.Manage.CreateHTML" %>
<!DOCTYPE html>
<html>
<head><title>生成静态首页</title></head>
<body>
<form id="form1" runat="server">
    <asp:Button ID="btnOK" runat="server" Text="生成供应页面" OnClick="btnOK_Click" />
    <asp:Button ID="btnOK0" runat="server" Text="生成求购页面" OnClick="btnOK0_Click" />
    <asp:Button ID="btnOK1" runat="server" Text="生成公司页面" OnClick="btnOK1_Click" />
    <asp:Button ID="btnOK2" runat="server" Text="生成资讯页面" OnClick="btnOK2_Click" />
    <asp:Button ID="btnOK3" runat="server" Text="生成社区页面" OnClick="btnOK3_Click" />
    <p><asp:Literal ID="Msg" runat="server" /></p>
</form>
</body>
</html>
