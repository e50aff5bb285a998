/*
 * Handles free sign-up. The first load sets up a one-digit addition question, keeps its answer in
 * ViewState and adds client-side onblur checks to the inputs. Any request that posts
 * Register_CheckUserName gets back a bare 0 or 1 telling whether that name is taken. RegOK_Click
 * validates the fields in order and checks the question's answer and whether the name is unique.
 * It then inserts the user, followed by the company record that uses the new user id. It alerts
 * and stops at the first failure, and redirects to Login.aspx on success.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Common;
using DAL;
using Model;
using System.Data.SqlClient;

namespace Web
{
    /// <summary>
    /// 免费注册
    /// </summary>
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GetCode();

                #region 加载进入时调用客户端
                UserName.Attributes.Add("onblur", "return RegCheck()");
                Password.Attributes.Add("onblur", "return RegCheck()");
                ConfirmPassword.Attributes.Add("onblur", "return RegCheck()");
                Corpname.Attributes.Add("onblur", "return RegCheck()");
                RealName.Attributes.Add("onblur", "return RegCheck()");
                Telephone.Attributes.Add("onblur", "return RegCheck()");
                Email.Attributes.Add("onblur", "return RegCheck()");
                QQ.Attributes.Add("onblur", "return RegCheck()");
                CheckCode.Attributes.Add("onblur", "return RegCheck()");

                #endregion

                #region 设置
                UserName.Attributes.Add("style", "ime-mode:disabled");
                CheckCode.Attributes.Add("style", "ime-mode:disabled");
                CheckCode.Attributes.Add("autocomplete", "off");
                QQ.Attributes.Add("style", "ime-mode:disabled");
                Telephone.Attributes.Add("style", "ime-mode:disabled");
                #endregion
            }
            // Runs on every request, before any click handler. Response.End stops the page, so a
            // request carrying this field never reaches RegOK_Click. The answer is 1 only when a
            // user with that name has a positive ID. It is 0 when no user is found or the lookup
            // throws.
            if (!string.IsNullOrEmpty(Request.Form["Register_CheckUserName"]))
            {
                string userName = Request.Form["Register_CheckUserName"];

                int result = 0;
                try
                {
                    UserInfo userModel = DAL.UserInfoService.Get_98(userName, "id");
                    if (userModel.ID > 0)
                    {
                        result = 1;

                    }
                }
                catch
                {
                    
                }
                Response.Write(result);

                Response.End();
            }
           
        }

        /// <summary>
        /// The checks run top to bottom and only the first failing one alerts. Length checks use
        /// the untrimmed text, so a user name needs at least 5 characters and a password at least
        /// 6.
        /// </summary>
        protected void RegOK_Click(object sender, ImageClickEventArgs e)
        {
            if (UserName.Text.Trim() == "")
            { Common.ScriptHelper.Alert("用户名不能为空！"); }
            else if (UserName.Text.Length <= 4)
            { Common.ScriptHelper.Alert("用户名必须大于4位！"); }
            else if (Password.Text.Trim() == "")
            { Common.ScriptHelper.Alert("密码不能为空！"); }
            else if (Password.Text.Length < 6)
            { Common.ScriptHelper.Alert("密码至少6为字符！"); }
            else if (ConfirmPassword.Text != Password.Text)
            { Common.ScriptHelper.Alert("两次输入密码不一致！"); }
            else if (Corpname.Text.Trim() == "")
            { Common.ScriptHelper.Alert("公司名称不能为空！"); }
            else if (Telephone.Text.Trim() == "")
            { Common.ScriptHelper.Alert("联系电话不能为空！"); }
            else if (Email.Text.Trim() == "")
            { Common.ScriptHelper.Alert("邮箱不能为空！"); }
            else if (CheckCode.Text.Trim() == "")
            { Common.ScriptHelper.Alert("验证码不能为空！"); }
            else
            {
                // The expected sum is the one GetCode stored in ViewState on first load. It is not
                // regenerated on postbacks, so the same question stays valid until the page is
                // loaded fresh.
                int Code = Common.Util.ConvertToInt(this.ViewState["OpeaterCode"].ToString());
                int CheckCodes = Common.Util.ConvertToInt(CheckCode.Text);
                string Ip = Request.UserHostAddress;
                if (Code != CheckCodes)
                {
                    Common.ScriptHelper.Alert("验证码不正确！");
                    return;
                }
                //判断用户名是否已经存在
                UserInfo usermodel = new UserInfo();
                try
                {
                    usermodel = DAL.UserInfoService.Get_98(UserName.Text.Trim(), "id");
                }
                catch
                { }
                // If the lookup threw, the freshly constructed model is kept and its ID decides
                // this check.
                if (usermodel.ID > 0)
                {
                    Common.ScriptHelper.Alert("用户名已存在!请更换");
                    return;
                }

                SqlParameter[] userinfo;
                #region 添加信息
                //添加信息
                int userinfoID = 0;
                try
                {

                    // The password is stored as the MD5 hash of the trimmed input. PackageUserName
                    // is fixed to S1, and the three status fields start at 1.
                    userinfo = new SqlParameter[] {
		                        DALUtil.MakeInParam("@PackageUserName",SqlDbType.NVarChar, 100, "S1"),
			                    DALUtil.MakeInParam("@UserName", SqlDbType.NVarChar, 100 ,UserName.Text.Trim()),
			                    DALUtil.MakeInParam("@Password", SqlDbType.NVarChar, 100 ,Common.SecurityHelper.MD5Encrypt(Password.Text.Trim())),
			                    DALUtil.MakeInParam("@AddDate", SqlDbType.DateTime, 8 ,DateTime.Now),
                                DALUtil.MakeInParam("@InfoAuditStatus", SqlDbType.Int, 4 ,1),
                                DALUtil.MakeInParam("@LastLoginIp", SqlDbType.NVarChar, 100 ,Ip),
                                DALUtil.MakeInParam("@MemberTypeStatus", SqlDbType.Int, 4 ,1),
                                DALUtil.MakeInParam("@CustomersAllocateStatus", SqlDbType.Int, 4 ,1)
                     };

                    userinfoID = DAL.UserInfoService.Add(userinfo);
                }
                catch
                {

                }
                #endregion


                // Because exceptions are swallowed, a failed insert leaves userinfoID at 0, and
                // any such failure shows the generic network message.
                if (userinfoID <= 0)
                {
                    Common.ScriptHelper.Alert("网络异常，请稍候再试。");
                    return;
                }
                #region 添加公司信息
                int corpInfoID = 0;
                if (userinfoID > 0)
                {
                    try
                    {
                        // The company record links to the new user through UserInfo_ID, so it can
                        // only be added after the user insert returns a positive id. The company
                        // name fills both OptimizerTitle and Corpname.
                        userinfo = new SqlParameter[] {
			            DALUtil.MakeInParam("@UserInfo_ID", SqlDbType.Int, 4,userinfoID),
			            DALUtil.MakeInParam("@Telephone", SqlDbType.NVarChar, 100 ,Telephone.Text.Trim()),
			            DALUtil.MakeInParam("@QQ", SqlDbType.NVarChar, 100 ,QQ.Text.Trim()),
			            DALUtil.MakeInParam("@RealName", SqlDbType.NVarChar, 100 ,RealName.Text.Trim()),
			            DALUtil.MakeInParam("@OptimizerTitle", SqlDbType.NVarChar, 100 ,Corpname.Text.Trim()),
			            DALUtil.MakeInParam("@Email", SqlDbType.NVarChar, 100 ,Email.Text.Trim()),
			            DALUtil.MakeInParam("@LanguageVersion", SqlDbType.Int, 4 ,0),
                        DALUtil.MakeInParam("@Corpname", SqlDbType.NVarChar, 100 ,Corpname.Text.Trim()),
			            DALUtil.MakeInParam("@AddDate", SqlDbType.DateTime, 8 ,DateTime.Now)
                        };
                        corpInfoID = DAL.CorpInfoService.Add(userinfo);
                    }
                    catch
                    {

                    }
                    #endregion
                    if (corpInfoID <= 0)
                    {
                        Common.ScriptHelper.Alert("网络异常，请稍候再试。");
                        return;
                    }
                    else
                    {

                        // Shown only after both inserts return positive ids.
                        Common.ScriptHelper.ShowAndRedirect("注册成功！请速登录发布产品！", "Login.aspx");
                        
                        
                        return;
                    }
                }
            }
        }

        #region 数学问题
        /// <summary>
        /// 获取数学问题
        /// </summary>
        private void GetCode()
        {
            // Example: digits 4 and 7 display 4+7=? and store 11 in ViewState, which RegOK_Click
            // later compares with the converted input.
            string No1 = CreateCheckCodeString();
            string No2 = CreateCheckCodeString2();
            this.OpeaterCode.Text = No1 +"+"+ No2 + "=?";
            int answer = Common.Util.ConvertToInt(No1) + Common.Util.ConvertToInt(No2);
            this.ViewState["OpeaterCode"] = answer.ToString();
        }
        /// <summary>
        /// 产生验证码
        /// </summary>
        /// <returns></returns>
        private string CreateCheckCodeString()
        {
            // Builds a string of cl characters, here one, taken from this array by random index.
            char[] character = { '4','1','3','5','6','9','7','8','2'};
            //创建n个字符的长度
            int cl = 1;
            string temp = "";
            Random rand = new Random();
            for (int i = 0; i < cl; i++)
            {
                temp += character[rand.Next(character.Length-1)];

            }
            return temp;
        }
        private string CreateCheckCodeString2()
        {
            Random rand = new Random();

            // Random.Next excludes its upper bound, so this returns a digit from 0 to 8.
            return rand.Next(0, 9).ToString();
        }
        #endregion
    }
}
