/*
 * Handles an inquiry form about a product. On first load it prefills the subject from the product
 * id, and prefills the contact fields from the logged-in customer in session. On submit it checks
 * UserInfo_ID and the check code, then builds a URL-encoded form body. It posts that body to the
 * cart domain's Order.aspx together with the site owner's AES-encrypted user name and password.
 * The remote reply, read as an integer, decides between a success redirect and a busy message.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common;
using System.Net;
using System.IO;
namespace Web.En.Include
{
    public partial class Order : BaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int id = Util.ConvertToInt(Request.QueryString["id"]);
                    if (id > 0)
                    {
                        string ProductTitle = DAL.CorpProductService.Get_2(id, UserInfo_ID()).Title;
                        // The product title is placed inside a fixed sentence that becomes the
                        // default subject line.
                        this.Title.Text = "我对贵公司发布的“" + ProductTitle + "”很感兴趣";
                    }
                }
                catch { }
                try
                {
                    if (Session["CorpCustomer"] != null)
                    {
                        Model.CorpCustomer Entity = Session["CorpCustomer"] as Model.CorpCustomer;

                        int uid = Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
                        // The session object supplies only the customer ID. The full record is
                        // reloaded for the UserInfo_ID in the query string, and a null result
                        // throws into the catch, leaving the fields blank.
                        Model.CorpCustomer CorpCustomerModel = DAL.CorpCustomerService.Get_2(Entity.ID,uid);

                        this.OrderRealName.Text = CorpCustomerModel.RealName;
                        this.OrderTelephone.Text = CorpCustomerModel.Telephone;
                        this.Msn.Text = CorpCustomerModel.Msn;
                        this.OrderEmail.Text = CorpCustomerModel.Email;
                        this.OICQ.Text = CorpCustomerModel.QQ;                        
                    }
                }
                catch { }
            }
        }
        protected void ImageBtn_Click(object sender, ImageClickEventArgs e)
        {
            if (Request.QueryString["UserInfo_ID"] == null || Request.QueryString["UserInfo_ID"] == "")
            {
                ScriptHelper.Alert("UserInfo_ID不能为空！");
            }
            else
            {
                // The comparison trims the typed code and ignores case on both sides. A missing
                // session code always fails.
                if (Session["checkCode"] == null || Session["checkCode"].ToString().ToLower() != this.CheckCode.Text.Trim().ToLower())
                {
                    ScriptHelper.Alert("验证码输入有误！");
                }
                else
                {
                    HttpWebRequest WebReq = (HttpWebRequest)HttpWebRequest.Create(GetCartDomainSetUrl() + "/Order.aspx");
                    WebReq.Accept = "application/x-shockwave-flash, image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                    WebReq.Referer = GetCartDomainSetUrl() + "/Order.aspx";
                    WebReq.ContentType = "application/x-www-form-urlencoded";
                    WebReq.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; MAXTHON 2.0)";
                    WebReq.KeepAlive = true;
                    
                    WebReq.Method = "POST";

                    Model.UserInfo UserInfoEntity = DAL.UserInfoService.Get_9(UserInfo_ID());
                    // An owner with an empty user name stops the submission before anything is
                    // sent.
                    if (string.IsNullOrEmpty(UserInfoEntity.UserName))
                    {
                        ScriptHelper.Alert("此网站不存在！");
                    }
                    else
                    {
                        string UserName = SecurityHelper.AESEncrypt(UserInfoEntity.UserName, "AES_KEY_PLACEHOLDER");
                        string PassWord = SecurityHelper.AESEncrypt(UserInfoEntity.Password, "AES_KEY_PLACEHOLDER");

                        StringBuilder _sendData = new StringBuilder();
                        string CheckBoxListValue = string.Empty;
                        for (int i = 0; i < this.CheckBoxList1.Items.Count; i++)
                        {
                            if (CheckBoxList1.Items[i].Selected)
                            {
                                // An item gets a trailing ", " only when a later item is also
                                // selected. For example, with A, B and C where A and C are
                                // checked, the result is "A" plus ", " and then "C", giving "A,
                                // C".
                                if (!CheckBoxList1.Items.Cast<ListItem>().Skip(i + 1).Any(item => item.Selected))
                                {
                                    CheckBoxListValue = CheckBoxListValue + this.CheckBoxList1.Items[i].Text;
                                }
                                else
                                {
                                    CheckBoxListValue = CheckBoxListValue + this.CheckBoxList1.Items[i].Text + ", ";
                                }
                            }
                        }
                        // The plain-text summary joins every field on its own line. It travels as
                        // the Content field, separate from the individual fields.
                        string Content = "真实姓名：" + this.OrderRealName.Text.Trim() + "\n" +
                            "联系电话：" + this.OrderTelephone.Text.Trim() + "\n" +
                            "腾讯QQ：" + this.OICQ.Text.Trim() + "\n" +
                            "传真号码：" + this.Fax.Text.Trim() + "\n" +
                            "电子邮箱：" + this.OrderEmail.Text.Trim() + "\n" +
                            "Msn：" + this.Msn.Text.Trim() + "\n" +
                            "需要了解的信息：" + CheckBoxListValue + "\n" +
                            "主要内容：" + this.Content.Text.Trim();                        

                        _sendData.Append("OrderRealName=" +HttpUtility.UrlEncode(OrderRealName.Text.Trim()));
                        _sendData.Append("&OrderTelephone=" +HttpUtility.UrlEncode(OrderTelephone.Text.Trim()));
                        _sendData.Append("&OrderEmail=" + HttpUtility.UrlEncode(OrderEmail.Text.Trim()));
                        _sendData.Append("&Title=" +HttpUtility.UrlEncode(Title.Text.Trim()));
                        _sendData.Append("&Content=" + HttpUtility.UrlEncode(Content));
                        _sendData.Append("&UserInfo_ID=" + HttpUtility.UrlEncode(Request.QueryString["UserInfo_ID"]));
                        _sendData.Append("&UserName=" + UserName);
                        _sendData.Append("&Password=" + PassWord);

                        // ASCII suffices because each user-entered value is URL-encoded, which
                        // turns non-ASCII characters into percent escapes.
                        System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                        byte[] byteArray = encoding.GetBytes(_sendData.ToString()); // 转化

                        // ContentLength must be set before GetRequestStream is called, because
                        // HttpWebRequest refuses changes to it once writing has begun.
                        WebReq.ContentLength = byteArray.Length;
                        Stream newStream = WebReq.GetRequestStream();

                        newStream.Write(byteArray, 0, byteArray.Length);
                        newStream.Close();

                        HttpWebResponse WebResp = (HttpWebResponse)WebReq.GetResponse();
                        StreamReader sr = new System.IO.StreamReader(WebResp.GetResponseStream(), System.Text.Encoding.Default);

                        string result = sr.ReadToEnd();
                        sr.Close();
                        // A positive integer reply counts as success. Any other reply, including
                        // text that does not convert to a positive number, shows the busy message.
                        if (Util.ConvertToInt32(result) > 0)
                        {
                            ScriptHelper.ShowAndRedirect("提交成功，我们的客服人员会尽快与您联系，谢谢！", Util.getQueryString());
                        }
                        else
                        {
                            ScriptHelper.Alert("服务器忙，请稍后再试！");
                        }
                    }
                }
            }
        }
    }
}
