/*
 * Signs employees into the management area. A first GET with non-empty UserName and Pwd query
 * values logs in directly. Otherwise BtnOK_Click checks the typed verification code against
 * Session["checkCode"] before checking the credentials. Both paths look the employee up by user
 * name and the MD5 of the password. On success they store the result in Session["Employee"] and
 * redirect to Index2.aspx; on failure they show an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Manage
{
    public class Index : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtUserName;
        protected ImageButton BtnOK;
        protected TextBox txtPwd;
        protected TextBox checkCode;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string UserName = Request.QueryString["UserName"];
                string Pwd = Request.QueryString["Pwd"];
                // Both values must be present and non-empty; otherwise the page just renders the
                // login form.
                if (null!=UserName && null!=Pwd && UserName.ToString()!="" && Pwd.ToString()!="")
                {
                    Model.Employee Employee1 = DAL.EmployeeService.Get_9(UserName, Common.SecurityHelper.MD5Encrypt(Pwd), "id,UserName");
                    if (null != Employee1 && Employee1.ID > 0)
                    {
                        Session["Employee"] = Employee1;
                        Response.Redirect("Index2.aspx");
                    }
                    else
                    {
                        Common.ScriptHelper.Alert("用户名或者密码错误!");
                    }
                }
            }
        }

        protected void BtnOK_Click(object sender, ImageClickEventArgs e)
        {            
            if (checkCode.Text.Trim() != "")
            {                
                // The comparison ignores case and surrounding spaces, so a stored abcd matches a
                // typed " ABCD ". A missing session code always fails.
                if (Session["checkCode"] != null && Session["checkCode"].ToString().ToLower().Trim() == checkCode.Text.ToLower().Trim())
                {
                    Model.Employee Employee1 = DAL.EmployeeService.Get_9(txtUserName.Text.Trim(), Common.SecurityHelper.MD5Encrypt(txtPwd.Text.Trim()), "id,UserName");
                    if (null != Employee1 && Employee1.ID > 0)
                    {
                        Session["Employee"] = Employee1;
                        Response.Redirect("Index2.aspx");
                    }
                    else
                    {
                        Common.ScriptHelper.Alert("用户名或者密码错误!");
                        // The stored code is cleared after a failed attempt, so retrying with the
                        // same code fails until a new one is stored.
                        Session["checkCode"] = null;
                    }
                }
                else
                {
                    Common.ScriptHelper.Alert("验证码输入错误！请重新输入！");                    
                    Session["checkCode"] = null;
                }
            }
            else
            {
                // An empty code is rejected without touching the session.
                Common.ScriptHelper.Alert("必须输入验证码！");
            }
        }
    }
}
