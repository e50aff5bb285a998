/*
 * A login box guarded by an arithmetic question. GetCode shows two random digits as "a+b=?" and
 * stores their sum in Session["OpeaterCode"]. BtnOK_Click compares the typed answer with that
 * session value, then looks the user up by name and MD5 password hash. On success it stores the
 * user in Session["UserInfo"] and redirects to the current URL. A wrong answer or failed login
 * draws a new question, but an empty answer does not.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Text;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Common;

namespace Web.Include.Login
{
    public class LoginViewContact : System.Web.UI.UserControl
    {
        protected TextBox txtUserName;
        protected TextBox txtPwd;
        protected Literal OpeaterCode;
        protected TextBox checkCode;
        protected ImageButton BtnOK;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GetCode();
            }
        }
        #region 计算获取值
        private void GetCode()
        {
            string CheckCodeOne = CreateCheckCodeString();
            string CheckCodeTwo = CreateCheckCodeString2();
            OpeaterCode.Text = CheckCodeOne + "+" + CheckCodeTwo + "=?";
            // The sum is stored as a string so that BtnOK_Click can compare it with the typed
            // text. For example, "7+3=?" stores "10".
            Session["OpeaterCode"] = (Util.ConvertToInt(CheckCodeOne) + Util.ConvertToInt(CheckCodeTwo)).ToString();
        }

        //创建计算码
        private string CreateCheckCodeString()
        {
            char[] character = { '4', '1', '3', '5', '6', '9', '7', '8', '2' };
            string Num = "";
            // The loop runs once, so the first operand is a single character.
            for (int i = 0; i < 1; i++)
                Num += character[NextRandom(character.Length - 1)];
            return Num;
        }

        //创建计算码
        private string CreateCheckCodeString2()
        {
            // The second operand is 0 to 8, so with a first operand of 1 to 9 the answer lies
            // between 1 and 17.
            return NextRandom(9).ToString();
        }

        private static int NextRandom(int maxValue)
        {
            byte[] buffer = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            // The random 32-bit value is reduced modulo maxValue, giving 0 to maxValue-1. A
            // maxValue of 0 would throw DivideByZeroException.
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxValue);
        }

        #endregion
        protected void BtnOK_Click(object sender, ImageClickEventArgs e)
        {

            if (checkCode.Text.Trim() != "")
            {
                // Both sides are trimmed and lowercased. The session value must exist, so an
                // expired session counts as a wrong answer.
                if (Session["OpeaterCode"] != null && Session["OpeaterCode"].ToString().ToLower().Trim() == checkCode.Text.ToLower().Trim())
                {
                    Model.UserInfo model = DAL.UserInfoService.Get_5(txtUserName.Text.Trim(), Common.SecurityHelper.MD5Encrypt(txtPwd.Text.Trim()));
                    if (model != null && model.ID > 0)
                    {
                        Session["UserInfo"] = model;
                        string strUrl = HttpContext.Current.Request.Url.ToString();
                        // Redirecting to the same URL reloads the page as a fresh GET, which now
                        // renders with the user in session.
                        Response.Redirect(strUrl);
                    }
                    else
                    {
                        Common.ScriptHelper.Alert("用户名或者密码错误!");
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
                // The empty-answer branch keeps the current question, because GetCode is not
                // called.
                ScriptHelper.Alert("必须填写答案！");
            }
        }
    }
}
