/*
 * This guest book control fills its sex list when the page first loads. On submit, it hands the
 * visitor's message to the cart domain's GuestBook.aspx through a server-side form POST. It sends
 * nothing unless the query string has a UserInfo_ID, the captcha matches the session value, and
 * the site owner record has a user name. The owner's encrypted name and password travel with the
 * encoded fields. The reply body decides the outcome: a positive number redirects with a thanks
 * message, and anything else shows a busy alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using DAL;
using Model;
using System.IO;
using System.Text;
using System.Net;


namespace Web.En.Include
{
    public class GuestBook : BaseControl
    {
        protected System.Web.UI.WebControls.TextBox RealName;
        protected System.Web.UI.WebControls.TextBox Telephone;
        protected System.Web.UI.WebControls.TextBox CorpName;
        protected System.Web.UI.WebControls.TextBox Email;
        protected System.Web.UI.WebControls.RadioButtonList Sex;
        protected System.Web.UI.WebControls.TextBox Address;
        protected System.Web.UI.WebControls.TextBox Qq;
        protected System.Web.UI.WebControls.TextBox Title1;
        protected System.Web.UI.WebControls.TextBox Content;
        protected System.Web.UI.WebControls.TextBox CheckCode;
        protected System.Web.UI.WebControls.ImageButton imgbtnSubmit;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        

        #region 页面载入时
        /// <summary>
        /// 页面载入时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
                BindSex();
        }
        #endregion


        #region 绑定性别
        //绑定性别
        private void BindSex()
        {
            Sex.DataTextField = "Title";
            Sex.DataValueField = "ValueNum";
            // Entries come from the "Sex" list, with Title as the label and ValueNum as the posted
            // value.
            Sex.DataSource = SystemBigClassService.GetList_1("Sex");
            Sex.DataBind();
            // The first entry is preselected, so the post always has a Sex value when the list has
            // items.
            Sex.SelectedIndex = 0;
        }
        #endregion

        #region 提交
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void imgbtnSubmit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // An absent or empty query value stops the submit before any request is made.
            if (Request.QueryString["UserInfo_ID"] == null || Request.QueryString["UserInfo_ID"] == "")
            {
                ScriptHelper.Alert("UserInfo_ID不能为空！");
                return;
            }

            // Both sides are lowercased and the input is trimmed, so " aB3 " matches "Ab3". A null
            // session value, such as an expired session, fails.
            if (Session["checkCode"] == null || Session["checkCode"].ToString().ToLower() != CheckCode.Text.Trim().ToLower())
            {
                ScriptHelper.Alert("验证码输入有误！");
                return;
            }

            // The same cart-domain URL is used for the target and for the Referer header.
            HttpWebRequest myHttpWebRequest = WebRequest.Create(GetCartDomainSetUrl() + "/GuestBook.aspx") as HttpWebRequest;
            myHttpWebRequest.Accept = "application/x-shockwave-flash, image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            myHttpWebRequest.Referer = GetCartDomainSetUrl() + "/GuestBook.aspx";
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            myHttpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; MAXTHON 2.0)";
            myHttpWebRequest.KeepAlive = true;
            myHttpWebRequest.Method = "POST";

            UserInfo UserInfo = UserInfoService.Get_9(UserInfo_ID());
            // An empty owner user name means no site, and nothing is posted.
            if (string.IsNullOrEmpty(UserInfo.UserName))
            {
                ScriptHelper.Alert("此网站不存在！");
                return;
            }
            // The owner's name and password are both encrypted with the same key argument and
            // added to the body as returned.
            string UserName = SecurityHelper.AESEncrypt(UserInfo.UserName, "YOUR_AES_KEY");
            string Password = SecurityHelper.AESEncrypt(UserInfo.Password, "YOUR_AES_KEY");

            StringBuilder strParam1 = new StringBuilder();
            // Each text box is trimmed, then URL-encoded, so characters such as & or = in a
            // message stay inside their own field.
            strParam1.Append("Title=" + HttpUtility.UrlEncode(Title1.Text.Trim()));
            strParam1.Append("&RealName=" + HttpUtility.UrlEncode(RealName.Text.Trim()));
            strParam1.Append("&QQ=" + HttpUtility.UrlEncode(Qq.Text.Trim()));
            strParam1.Append("&Content=" + HttpUtility.UrlEncode(Content.Text.Trim()));
            strParam1.Append("&Email=" + HttpUtility.UrlEncode(Email.Text.Trim()));
            strParam1.Append("&CorpName=" + HttpUtility.UrlEncode(CorpName.Text.Trim()));
            strParam1.Append("&Address=" + HttpUtility.UrlEncode(Address.Text.Trim()));
            strParam1.Append("&Telephone=" + HttpUtility.UrlEncode(Telephone.Text.Trim()));
            // Sex and LanguageVersion are added without encoding. UserInfo_ID is sent as the
            // encoded text from the query string.
            strParam1.Append("&Sex=" + Sex.SelectedValue);
            strParam1.Append("&LanguageVersion=" + LanguageVersion);
            strParam1.Append("&UserInfo_ID=" + HttpUtility.UrlEncode(Request.QueryString["UserInfo_ID"]));
            strParam1.Append("&UserName=" + UserName);
            strParam1.Append("&Password=" + Password);
            ASCIIEncoding encoding = new ASCIIEncoding();

            // After UrlEncode, the form text is ASCII only, so these bytes are the body.
            // ContentLength must be set from their count before GetRequestStream.
            byte[] data = encoding.GetBytes(strParam1.ToString());
            myHttpWebRequest.ContentLength = data.Length;
            Stream requestStream = myHttpWebRequest.GetRequestStream();
            requestStream.Write(data, 0, data.Length);
            requestStream.Close();
            HttpWebResponse myHttpWebResponse = myHttpWebRequest.GetResponse() as HttpWebResponse;
            // The reply is read whole with the default encoding and then converted to a number.
            StreamReader reader = new StreamReader(myHttpWebResponse.GetResponseStream(), Encoding.Default);
            string result = reader.ReadToEnd();
            reader.Close();
            // A reply such as "7" is success. A reply of "0", a negative number or non-numeric
            // text falls through to the busy alert.
            if (Util.ConvertToInt32(result) > 0)
            {
                ScriptHelper.ShowAndRedirect("留言成功,感谢您的关注！！", Util.getQueryString());
            }
            else
            {
                ScriptHelper.Alert("服务器忙，请稍后再试！！");
            }
        }

        #endregion



    }

}
