/*
 * Runs an inquiry form and forwards what the visitor enters to a remote order handler. On first
 * load it prefills the subject from the product named in the query string, and the contact fields
 * from the customer held in session. On submit it first checks the UserInfo_ID query value and the
 * captcha. It then loads the site owner's user record and builds a form-urlencoded body holding
 * the contact fields, one combined message and the owner's AES-encrypted user name and password.
 * It posts this body to Order.aspx on the cart domain and treats a positive number in the reply as
 * success.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Model;
using Common;
using System.Net;
using System.Text;
using System.IO;

namespace Web.Cn.Include
{
    public partial class Order : BaseControl
    {
        /// <summary>
        /// Prefilling runs only on the first request, so a postback keeps whatever the visitor
        /// typed; each block has its own empty catch, so a failure in one does not stop the other.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {

                    // An id of zero or below skips the lookup and leaves the Title box as it is in
                    // the markup.
                    int id = Util.ConvertToInt(Request.QueryString["id"]);
                    if (id > 0)
                    {
                        // The product is looked up within the current site's UserInfo_ID(); any
                        // exception here is swallowed by the empty catch, leaving the subject
                        // unchanged.
                        string title = CorpProductService.Get_2(id, UserInfo_ID()).Title;

                        Title.Text = "我对贵公司发布的“" + title + "”很感兴趣";
                    }
                }
                catch { }

                try
                {
                    if (Session["CorpCustomer"] != null)
                    {
                        // Only the ID of the session customer is used; the record is loaded again,
                        // so the fields show stored values rather than the session copy.
                        CorpCustomer model = Session["CorpCustomer"] as CorpCustomer;

                        // This local shadows the base UserInfo_ID() method inside this block and
                        // takes the site id from the query string instead.
                        int UserInfo_ID = Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);

                        CorpCustomer CorpCustomerModel = CorpCustomerService.Get_2(model.ID, UserInfo_ID);

                        OrderRealName.Text = CorpCustomerModel.RealName;
                        OrderTelephone.Text = CorpCustomerModel.Telephone;
                        Msn.Text = CorpCustomerModel.Msn;
                        OrderEmail.Text = CorpCustomerModel.Email;
                        OICQ.Text = CorpCustomerModel.QQ;
                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// The checks come before any network work, so a missing site id or a wrong captcha never
        /// reaches the remote handler.
        /// </summary>
        protected void ImageBtn_Click(object sender, ImageClickEventArgs e)
        {
            // The query value is required because it is forwarded as the UserInfo_ID field of the
            // posted body.
            if (Request.QueryString["UserInfo_ID"]==null || Request.QueryString["UserInfo_ID"]=="")
            {
                ScriptHelper.Alert("UserInfo_ID不能为空！");
                return;
            }

            // The captcha is compared trimmed and case-insensitively; a missing session code, for
            // example after the session expires, rejects the input just like a wrong one.
            if (Session["checkCode"] == null || Session["checkCode"].ToString().ToLower() != CheckCode.Text.Trim().ToLower())
            {
                ScriptHelper.Alert("验证码输入有误！");
                return;
            }

            // The target URL and the Referer are both GetCartDomainSetUrl() plus "/Order.aspx";
            // the remaining headers make the post look like a browser form submission.
            HttpWebRequest WebRequestObject = (HttpWebRequest)WebRequest.Create(GetCartDomainSetUrl() + "/Order.aspx");
            WebRequestObject.Accept = "application/x-shockwave-flash, image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            WebRequestObject.Referer = GetCartDomainSetUrl() + "/Order.aspx";
            WebRequestObject.ContentType = "application/x-www-form-urlencoded";
            WebRequestObject.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; MAXTHON 2.0)";
            WebRequestObject.KeepAlive = true;
            WebRequestObject.Method = "POST";

            //成员登陆

            Model.UserInfo UserInfoModel = DAL.UserInfoService.Get_9(UserInfo_ID());

            // An empty user name means UserInfo_ID() matched no site, so nothing is sent.
            if(string.IsNullOrEmpty(UserInfoModel.UserName))
            {
                  ScriptHelper.Alert("此网站不存在！");
                  return ;
            }
            // Both credentials are encrypted with the same key and appended to the body at the end
            // without further URL encoding.
            string UserName = SecurityHelper.AESEncrypt(UserInfoModel.UserName, "AES_KEY_PLACEHOLDER");
            string Password = SecurityHelper.AESEncrypt(UserInfoModel.Password, "AES_KEY_PLACEHOLDER");

            StringBuilder QstrBuild = new StringBuilder();

            #region 前台传过来需要了解的信息

            string MyInformationStr = string.Empty;
            // Builds a comma list of the checked items, adding ", " only when a later item is also
            // checked; with A and C checked out of A, B, C, the result is "A, " and then "A, C".
            for (int i = 0; i < CheckBoxList1.Items.Count; i++)
            {
                if (CheckBoxList1.Items[i].Selected)
                {
                    if(!CheckBoxList1.Items.Cast<ListItem>().Skip(i + 1).Any(item => item.Selected))
                    {
                        MyInformationStr += CheckBoxList1.Items[i].Text;
                    }
                    else
                    {
                        MyInformationStr = MyInformationStr + CheckBoxList1.Items[i].Text + ", ";
                    }
                    
                }
            }

            #endregion

            #region 主要内容--前台传过来

            // The message combines every contact field with its label on a separate line; real
            // name, telephone and email are also sent as separate fields below.
            string ContentStr = "真实姓名：" + OrderRealName.Text.Trim() +
                                "\n联系电话：" + OrderTelephone.Text.Trim() +
                                "\n腾讯QQ：" + OICQ.Text.Trim() +
                                "\n传真号码：" + Fax.Text.Trim() +
                                "\n电子邮箱：" + OrderEmail.Text.Trim() +
                                "\nMsn：" + Msn.Text.Trim() +
                                "\n需要了解的信息：" + MyInformationStr +
                                "\n主要内容：" + Content.Text.Trim();

            #endregion

            QstrBuild.Append("OrderRealName=" + HttpUtility.UrlEncode(OrderRealName.Text.Trim()));
            QstrBuild.Append("&OrderTelephone=" + HttpUtility.UrlEncode(OrderTelephone.Text.Trim()));
            QstrBuild.Append("&OrderEmail=" + HttpUtility.UrlEncode(OrderEmail.Text.Trim()));
            QstrBuild.Append("&Title=" + HttpUtility.UrlEncode(Title.Text.Trim()));
            QstrBuild.Append("&Content=" + HttpUtility.UrlEncode(ContentStr));
            QstrBuild.Append("&UserInfo_ID=" + HttpUtility.UrlEncode(Request.QueryString["UserInfo_ID"]));

            QstrBuild.Append("&UserName=" + UserName);
            QstrBuild.Append("&Password=" + Password);

            // The percent-encoded text is converted to ASCII bytes, and ContentLength is set from
            // that byte count before the request stream is opened and written.
            ASCIIEncoding Encoding = new ASCIIEncoding();
            byte[] Qbyte = Encoding.GetBytes(QstrBuild.ToString());
            WebRequestObject.ContentLength = Qbyte.Length;
            Stream stream = WebRequestObject.GetRequestStream();
            stream.Write(Qbyte, 0, Qbyte.Length);
            stream.Close();


            // GetResponse sends the request and blocks until the reply arrives; the reply is
            // decoded with the system default encoding.
            HttpWebResponse WebResponseObject = (HttpWebResponse)WebRequestObject.GetResponse();
            StreamReader StreamReaderObject = new StreamReader(WebResponseObject.GetResponseStream(), System.Text.Encoding.Default);

            string strResult = StreamReaderObject.ReadToEnd();
            StreamReaderObject.Close();

            // A reply such as "15" counts as success and redirects to Util.getQueryString(); any
            // reply that does not convert to a positive number shows the busy message.
            if (Util.ConvertToInt32(strResult) > 0)
            {
                ScriptHelper.ShowAndRedirect("提交成功，我们的客服人员会尽快与您联系，谢谢！", Util.getQueryString());

            }
            else
            {
                ScriptHelper.Alert("服务器忙，请稍后再试！");
                return;
            }


        }
    }
}
