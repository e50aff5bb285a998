<%@ Page Language="C#" %>
<%@ Register Src="~/Cn/Include/guest_GuestBook.ascx" TagName="GuestBook" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>留言</title></head>
<body>
<form id="form1" runat="server">
    <uc1:GuestBook ID="GuestBook1" runat="server" />
</form>
</body>
</html>
