<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Register.aspx.cs" Inherits="Web.Register" %>
<%@ Register Src="~/Include/Top.ascx" TagName="Top" TagPrefix="uc1" %>
<%@ Register Src="~/Include/Bottom.ascx" TagName="Bottom" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>免费注册</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Top ID="Top1" runat="server" />
    <p>用户名：<asp:TextBox ID="UserName" runat="server" /><span id="UserNameTip"></span></p>
    <p>密码：<asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
    <p>确认密码：<asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password" /></p>
    <p>公司名称：<asp:TextBox ID="Corpname" runat="server" /></p>
    <p>联系人：<asp:TextBox ID="RealName" runat="server" /></p>
    <p>联系电话：<asp:TextBox ID="Telephone" runat="server" /></p>
    <p>邮箱：<asp:TextBox ID="Email" runat="server" /></p>
    <p>QQ：<asp:TextBox ID="QQ" runat="server" /></p>
    <p><span id="OpeaterCode"><asp:Literal ID="OpeaterCode" runat="server" /></span><asp:TextBox ID="CheckCode" runat="server" /></p>
    <p><asp:ImageButton ID="RegOK" runat="server" AlternateText="注册" OnClick="RegOK_Click" /></p>
    <uc1:Bottom ID="Bottom1" runat="server" />
</form>
<script type="text/javascript">
    function RegCheck() {
        var x = new XMLHttpRequest();
        x.open("POST", "/Register.aspx");
        x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
        x.onload = function () { document.getElementById("UserNameTip").innerHTML = x.responseText == "1" ? "用户名已存在!请更换" : ""; };
        x.send("Register_CheckUserName=" + encodeURIComponent(document.getElementById("UserName").value));
        return true;
    }
</script>
</body>
</html>
