// Stand-in for the cart host (SystemDomainSet 2) that the mini-sites' order and guestbook forms post to
// (Cn/En Include/Order.ascx and guest_GuestBook.ascx), which can't be had here. Served by this site at
// /cart/Order.aspx and /cart/GuestBook.aspx (web.config httpHandlers): it stores each order or message in its
// own table (CartOrder, CartGuestBook) and answers the new id, as the real host answers a number > 0.
using System.Web;
using DAL;

namespace Cart
{
    public class Order : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            int id = DbHelper.Insert("CartOrder", new[] {
                DbHelper.P("@UserInfo_ID", Common.Util.ConvertToInt(request.Form["UserInfo_ID"])), DbHelper.P("@Title", request.Form["Title"]),
                DbHelper.P("@Content", request.Form["Content"]), DbHelper.P("@OrderRealName", request.Form["OrderRealName"]),
                DbHelper.P("@OrderTelephone", request.Form["OrderTelephone"]), DbHelper.P("@OrderEmail", request.Form["OrderEmail"]) });
            context.Response.Write(id);
        }
    }

    public class GuestBook : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            int id = DbHelper.Insert("CartGuestBook", new[] {
                DbHelper.P("@UserInfo_ID", Common.Util.ConvertToInt(request.Form["UserInfo_ID"])), DbHelper.P("@LanguageVersion", Common.Util.ConvertToInt(request.Form["LanguageVersion"])),
                DbHelper.P("@Title", request.Form["Title"]), DbHelper.P("@RealName", request.Form["RealName"]), DbHelper.P("@QQ", request.Form["QQ"]),
                DbHelper.P("@Content", request.Form["Content"]), DbHelper.P("@Email", request.Form["Email"]), DbHelper.P("@CorpName", request.Form["CorpName"]),
                DbHelper.P("@Address", request.Form["Address"]), DbHelper.P("@Telephone", request.Form["Telephone"]), DbHelper.P("@Sex", Common.Util.ConvertToInt(request.Form["Sex"])) });
            context.Response.Write(id);
        }
    }
}
