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
            HttpRequest f = context.Request;
            int id = DbHelper.Insert("CartOrder", new[] {
                DbHelper.P("@UserInfo_ID", Common.Util.ConvertToInt(f.Form["UserInfo_ID"])), DbHelper.P("@Title", f.Form["Title"]),
                DbHelper.P("@Content", f.Form["Content"]), DbHelper.P("@OrderRealName", f.Form["OrderRealName"]),
                DbHelper.P("@OrderTelephone", f.Form["OrderTelephone"]), DbHelper.P("@OrderEmail", f.Form["OrderEmail"]) });
            context.Response.Write(id);
        }
    }

    public class GuestBook : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest f = context.Request;
            int id = DbHelper.Insert("CartGuestBook", new[] {
                DbHelper.P("@UserInfo_ID", Common.Util.ConvertToInt(f.Form["UserInfo_ID"])), DbHelper.P("@LanguageVersion", Common.Util.ConvertToInt(f.Form["LanguageVersion"])),
                DbHelper.P("@Title", f.Form["Title"]), DbHelper.P("@RealName", f.Form["RealName"]), DbHelper.P("@QQ", f.Form["QQ"]),
                DbHelper.P("@Content", f.Form["Content"]), DbHelper.P("@Email", f.Form["Email"]), DbHelper.P("@CorpName", f.Form["CorpName"]),
                DbHelper.P("@Address", f.Form["Address"]), DbHelper.P("@Telephone", f.Form["Telephone"]), DbHelper.P("@Sex", Common.Util.ConvertToInt(f.Form["Sex"])) });
            context.Response.Write(id);
        }
    }
}
