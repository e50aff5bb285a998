<%@ Page Language="C#" %>
<%@ Register Src="~/En/Include/Order.ascx" TagName="Order" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>Order</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Order ID="Order1" runat="server" />
</form>
</body>
</html>
