<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="Web.Manage.Index" %>
<!DOCTYPE html>
<html>
<head><title>后台登录</title></head>
<body>
<form id="form1" runat="server">
    <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
    <p>密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
    <p>验证码：<asp:TextBox ID="checkCode" runat="server" /><img src="CheckCode.aspx" alt="验证码" /></p>
    <p><asp:ImageButton ID="BtnOK" runat="server" AlternateText="登录" OnClick="BtnOK_Click" /></p>
</form>
</body>
</html>
