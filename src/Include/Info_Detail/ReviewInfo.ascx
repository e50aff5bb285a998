<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReviewInfo.ascx.cs" Inherits="Web.Include.Info_Detail.ReviewInfo" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<table id="ViewReviewNum" runat="server"><tr><td>已有 <asp:Literal ID="DiscussCount" runat="server" /> 条评论 <a href="/ir-<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["UserInfo_ID"]) %>-<%= HttpUtility.HtmlAttributeEncode(Request.QueryString["id"]) %>.html">查看评论</a></td></tr></table>
<table>
    <tr id="loginTr" runat="server"><td>用户名：<asp:TextBox ID="txtUserName" runat="server" /> 密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /> <asp:ImageButton ID="BtnLogin" runat="server" AlternateText="登录" CausesValidation="false" OnClick="BtnLogin_Click" /></td></tr>
    <tr><td><asp:TextBox ID="ReContent" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="rfvReContent" runat="server" ControlToValidate="ReContent" ErrorMessage="请输入评论内容" EnableClientScript="false" Display="Dynamic" /></td></tr>
    <tr><td><asp:ImageButton ID="BtnRe" runat="server" AlternateText="发表评论" OnClick="BtnRe_Click" /></td></tr>
</table>
</ContentTemplate></asp:UpdatePanel>
