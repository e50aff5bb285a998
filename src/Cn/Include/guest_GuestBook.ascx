<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="guest_GuestBook.ascx.cs" Inherits="Web.Cn.Include.GuestBook" %>
<div id="guestbook">
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <p>标题：<asp:TextBox ID="Title1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Title1" ErrorMessage="请填写标题" Display="None" /></p>
    <p>内容：<asp:TextBox ID="Content" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Content" ErrorMessage="请填写内容" Display="None" /></p>
    <p>姓名：<asp:TextBox ID="RealName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="RealName" ErrorMessage="请填写姓名" Display="None" /></p>
    <p>性别：<asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
    <p>电话：<asp:TextBox ID="Telephone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="Telephone" ErrorMessage="请填写电话" Display="None" /></p>
    <p>公司名称：<asp:TextBox ID="CorpName" runat="server" /></p>
    <p>电子邮箱：<asp:TextBox ID="Email" runat="server" /></p>
    <p>地址：<asp:TextBox ID="Address" runat="server" /></p>
    <p>QQ：<asp:TextBox ID="Qq" runat="server" /></p>
    <p>验证码：<asp:TextBox ID="CheckCode" runat="server" /><img src="/Manage/CheckCode.aspx" alt="" /></p>
    <p><asp:ImageButton ID="imgbtnSubmit" runat="server" AlternateText="提交" OnClick="imgbtnSubmit_Click" /></p>
</div>
