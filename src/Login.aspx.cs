/*
 * Serves a login form guarded by a one-digit addition question. On the first load it poses a new
 * question and keeps the sum in session. A user already in session is redirected away from the
 * form. A click checks the typed answer against that session value before the user name and the
 * MD5 of the password are looked up, so GetCode must have run before any click can pass.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
using DAL;
using Model;

namespace Web
{
    public partial class Login : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first GET poses a question; postbacks keep the stored answer so BtnOK_Click
            // can compare against it.
            if (!IsPostBack)
            {
                GetCode();
                // A session with a non-empty UserInfo counts as logged in and skips the form.
                if (System.Web.HttpContext.Current.Session["UserInfo"] == null || System.Web.HttpContext.Current.Session["UserInfo"].ToString() == "")
                {


                }
                else
                {
                    Response.Redirect("/Supply.html");
                }
            }

        }


        /// <summary>
        /// Example: shows "4+7=?" in OpeaterCode and stores "11" in Session["OpeaterCode"]; each
        /// call replaces the previous answer.
        /// </summary>
        private void GetCode()
        {
            string CheckStr1 = CreateCheckCodeString(); 
            string CheckStr2 = CreateCheckCodeString2(); 
            this.OpeaterCode.Text = CheckStr1 + "+" + CheckStr2 + "=?";
            Session["OpeaterCode"] = (Util.ConvertToInt(CheckStr1) + Util.ConvertToInt(CheckStr2)).ToString();
        }

        private string CreateCheckCodeString()
        {
            char[] arr = new char[] { '4', '1', '3', '5', '6', '9', '7','8','2' };
            string checkCode = "";
            Random rnd = new Random();
            for (int i = 0; i < 1; i++) checkCode += arr[rnd.Next(arr.Length-1)];
            return checkCode;
        }
        private string CreateCheckCodeString2()
        { 
            Random rnd = new Random();
            // Next(0, 9) excludes its upper bound, giving a digit from 0 to 8.
            return rnd.Next(0, 9).ToString();
             
        }

        protected void BtnOK_Click(object sender, ImageClickEventArgs e)
        {
            if (this.checkCode.Text.Trim() != "")
            {
                // Both sides are trimmed text; a missing session answer fails like a wrong one and
                // gets a new question.
                if (Session["OpeaterCode"] != null && Session["OpeaterCode"].ToString().ToLower().Trim() == this.checkCode.Text.ToLower().Trim())
                {

                    // Get_5 receives the trimmed user name and the MD5 of the trimmed password.
                    Model.UserInfo info = DAL.UserInfoService.Get_5(this.txtUserName.Text.Trim(), SecurityHelper.MD5Encrypt(this.txtPwd.Text.Trim()));
                    // A non-null result with ID above zero is a match; it is kept in session
                    // before the redirect.
                    if (info is Model.UserInfo && info.ID > 0)
                    {
                        Session["UserInfo"] = info;
                        Response.Redirect("/Manage/Customer/UserManage.aspx");
                    }
                    else
                    {
                        // The alert says the user name or password is wrong; a new question
                        // follows, so the old answer cannot be reused.
                        ScriptHelper.Alert("用户名或者密码错误!");
                        GetCode();
                    }

                }
                else
                {
                    ScriptHelper.Alert("答案填写错误！请重新填写！");
                    GetCode();
                }
            }
            else
            {
                // An empty answer keeps the current question, since GetCode is not called on this
                // path.
                ScriptHelper.Alert("必须填写答案！");
            }
        }
    }
}
