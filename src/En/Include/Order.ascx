<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Order.ascx.cs" Inherits="Web.En.Include.Order" %>
<div id="order">
    <p>Title: <asp:TextBox ID="Title" runat="server" /></p>
    <p>Information wanted: <asp:CheckBoxList ID="CheckBoxList1" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem>Price</asp:ListItem><asp:ListItem>Specifications</asp:ListItem><asp:ListItem>Supply</asp:ListItem><asp:ListItem>Delivery</asp:ListItem><asp:ListItem>Samples</asp:ListItem>
    </asp:CheckBoxList></p>
    <p>Message: <asp:TextBox ID="Content" runat="server" TextMode="MultiLine" /></p>
    <p>Name: <asp:TextBox ID="OrderRealName" runat="server" /></p>
    <p>Telephone: <asp:TextBox ID="OrderTelephone" runat="server" /></p>
    <p>QQ: <asp:TextBox ID="OICQ" runat="server" /></p>
    <p>Fax: <asp:TextBox ID="Fax" runat="server" /></p>
    <p>E-mail: <asp:TextBox ID="OrderEmail" runat="server" /></p>
    <p>Msn: <asp:TextBox ID="Msn" runat="server" /></p>
    <p>Code: <asp:TextBox ID="CheckCode" runat="server" /><img src="/Manage/CheckCode.aspx" alt="" /></p>
    <p><asp:ImageButton ID="ImageBtn" runat="server" AlternateText="Submit" OnClick="ImageBtn_Click" /></p>
</div>
