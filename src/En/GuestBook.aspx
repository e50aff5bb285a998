<%@ Page Language="C#" %>
<%@ Register Src="~/En/Include/guest_GuestBook.ascx" TagName="GuestBook" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>Guestbook</title></head>
<body>
<form id="form1" runat="server">
    <uc1:GuestBook ID="GuestBook1" runat="server" />
</form>
</body>
</html>
