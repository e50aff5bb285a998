<%@ Page Language="C#" %>
<%@ Register Src="~/Cn/Include/Order.ascx" TagName="Order" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head><title>订单</title></head>
<body>
<form id="form1" runat="server">
    <uc1:Order ID="Order1" runat="server" />
</form>
</body>
</html>
