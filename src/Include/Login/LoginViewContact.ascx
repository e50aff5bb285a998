<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LoginViewContact.ascx.cs" Inherits="Web.Include.Login.LoginViewContact" %>
<table id="loginViewContact">
    <tr><td colspan="2">登录后查看联系方式</td></tr>
    <tr><td>用户名：</td><td><asp:TextBox ID="txtUserName" runat="server" /></td></tr>
    <tr><td>密码：</td><td><asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></td></tr>
    <tr><td><asp:Literal ID="OpeaterCode" runat="server" /></td><td><asp:TextBox ID="checkCode" runat="server" /></td></tr>
    <tr><td colspan="2"><asp:ImageButton ID="BtnOK" runat="server" AlternateText="登录" OnClick="BtnOK_Click" /> <a href="/Register.aspx">免费注册</a></td></tr>
</table>
