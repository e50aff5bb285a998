/*
 * After the session check, on first load, sends a logged-in user to the user management site. The
 * user name and password from the session user go in the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DAL;
using Common;
using Model;

namespace Web.Manage.Customer
{
    public class UserManage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            CheckSession.SessionCheck();
            if (!IsPostBack)
            {
                // Without a session user the page stops here and renders normally.
                if (Session["UserInfo"]==null||Session["UserInfo"].ToString()=="")
                    return;
                UserInfo userinfo = Session["UserInfo"] as UserInfo;
                string Host = System.Web.HttpContext.Current.Request.Url.Host;
                string Url = "http://login.portal.example";
                // Requests to a host containing 192.168 or localhost use the UserManageUrl app
                // setting instead of the fixed address.
                if (Host.IndexOf("192.168") > -1 || Host.IndexOf("localhost") > -1)
                {
                    Url = System.Configuration.ConfigurationManager.AppSettings["UserManageUrl"];
                }
         
                // A random number is appended so each redirect URL differs.
                Response.Redirect(Url + @"/Index.aspx?UserName=" + userinfo.UserName + "&Pwd=" + userinfo.Password+ "&random=" + new Random().NextDouble());
            }
        }
    }
}
