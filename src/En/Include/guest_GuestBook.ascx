<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="guest_GuestBook.ascx.cs" Inherits="Web.En.Include.GuestBook" %>
<div id="guestbook">
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <p>Title: <asp:TextBox ID="Title1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Title1" ErrorMessage="Please enter a title" Display="None" /></p>
    <p>Message: <asp:TextBox ID="Content" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Content" ErrorMessage="Please enter a message" Display="None" /></p>
    <p>Name: <asp:TextBox ID="RealName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="RealName" ErrorMessage="Please enter your name" Display="None" /></p>
    <p>Sex: <asp:RadioButtonList ID="Sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /></p>
    <p>Telephone: <asp:TextBox ID="Telephone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="Telephone" ErrorMessage="Please enter a telephone number" Display="None" /></p>
    <p>Company: <asp:TextBox ID="CorpName" runat="server" /></p>
    <p>E-mail: <asp:TextBox ID="Email" runat="server" /></p>
    <p>Address: <asp:TextBox ID="Address" runat="server" /></p>
    <p>QQ: <asp:TextBox ID="Qq" runat="server" /></p>
    <p>Code: <asp:TextBox ID="CheckCode" runat="server" /><img src="/Manage/CheckCode.aspx" alt="" /></p>
    <p><asp:ImageButton ID="imgbtnSubmit" runat="server" AlternateText="Submit" OnClick="imgbtnSubmit_Click" /></p>
</div>
