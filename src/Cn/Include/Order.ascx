<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Order.ascx.cs" Inherits="Web.Cn.Include.Order" %>
<div id="order">
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <p>标题：<asp:TextBox ID="Title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Title" ErrorMessage="请填写标题" Display="None" /></p>
    <p>需要了解的信息：<asp:CheckBoxList ID="CheckBoxList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem>价格</asp:ListItem><asp:ListItem>规格型号</asp:ListItem><asp:ListItem>供货量</asp:ListItem><asp:ListItem>交货期</asp:ListItem><asp:ListItem>样品</asp:ListItem>
    </asp:CheckBoxList></p>
    <p>主要内容：<asp:TextBox ID="Content" runat="server" TextMode="MultiLine" /></p>
    <p>真实姓名：<asp:TextBox ID="OrderRealName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="OrderRealName" ErrorMessage="请填写真实姓名" Display="None" /></p>
    <p>联系电话：<asp:TextBox ID="OrderTelephone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="OrderTelephone" ErrorMessage="请填写联系电话" Display="None" /></p>
    <p>腾讯QQ：<asp:TextBox ID="OICQ" runat="server" /></p>
    <p>传真号码：<asp:TextBox ID="Fax" runat="server" /></p>
    <p>电子邮箱：<asp:TextBox ID="OrderEmail" runat="server" /></p>
    <p>Msn：<asp:TextBox ID="Msn" runat="server" /></p>
    <p>验证码：<asp:TextBox ID="CheckCode" runat="server" /><img src="/Manage/CheckCode.aspx" alt="" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="CheckCode" ErrorMessage="请填写验证码" Display="None" /></p>
    <p><asp:ImageButton ID="ImageBtn" runat="server" AlternateText="提交" OnClick="ImageBtn_Click" /></p>
</div>
