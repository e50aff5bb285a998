<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Web.Login" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>会员登录</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="请输入用户名" EnableClientScript="false" /></p>
    <p>密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
    <p><span id="OpeaterCode"><asp:Literal ID="OpeaterCode" runat="server" /></span><asp:TextBox ID="checkCode" runat="server" /></p>
    <p><asp:ImageButton ID="BtnOK" runat="server" AlternateText="登录" OnClick="BtnOK_Click" /></p>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
</body>
</html>
