<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Left.ascx.cs" Inherits="Web.Manage.Left" %>
<script type="text/javascript">
    function ChangeBg(h) { }
    function OpenPage(url, id) { parent.document.getElementById("right").src = url; }
</script>
<asp:Repeater ID="RepLeft1" runat="server" OnItemDataBound="RepLeft1_ItemDataBound">
    <ItemTemplate><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="Title" runat="server" Visible="false" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="LeftH3" runat="server" />
        <asp:Repeater ID="RepLeft2" runat="server" OnItemDataBound="RepLeft2_ItemDataBound">
            <ItemTemplate><asp:Literal ID="id" runat="server" Visible="false" Text='<%# Eval("id") %>' /><asp:Literal ID="Title" runat="server" Visible="false" Text='<%# Eval("Title") %>' /><asp:Literal ID="Url" runat="server" Visible="false" Text='<%# Eval("Url") %>' /><asp:Literal ID="LeftLi" runat="server" /></ItemTemplate>
        </asp:Repeater>
    </ItemTemplate>
</asp:Repeater>
<asp:Literal ID="LoadRight" runat="server" />
