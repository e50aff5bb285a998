/*
 * Review box shown under the information item named by the id query value. It displays the item's
 * discussion count, offers a login form to anonymous visitors and posts reviews. Login and review
 * both rebuild a return URL from the current file name plus the UserInfo_ID and id query values,
 * so the visitor lands back on the page they came from. The UserInfo session object set by
 * BtnLogin_Click is what Page_Load and BtnRe_Click use to detect a logged-in visitor. Feedback
 * after posting runs as startup script registered on UpdatePanel1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Model;
using System.Data.SqlClient;
using Common;

namespace Web.Include.Info_Detail
{
    public partial class ReviewInfo : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Reduces the request path to a lowercase file name without its extension. For
                // example, '/a/Info_Reviews.aspx' becomes 'info_reviews.aspx' after the Remove,
                // then 'info_reviews' after the Substring.
                string absoluteFilename = System.Web.HttpContext.Current.Request.Url.AbsolutePath;
                absoluteFilename = absoluteFilename.Remove(0, absoluteFilename.LastIndexOf("/") + 1).ToLower();
                absoluteFilename = absoluteFilename.Substring(0, absoluteFilename.LastIndexOf(".")).ToLower().Trim();
                // On the reviews page itself, the count table is hidden.
                if (absoluteFilename == "info_reviews")
                {
                    ViewReviewNum.Visible = false;
                }
                int Id = Common.Util.ConvertToInt(Request.QueryString["id"]);
                // A non-empty UserInfo session value means someone is logged in, so the login row
                // is hidden.
                if (Session["UserInfo"] != null && Session["UserInfo"].ToString() != "")
                {
                    UserInfo userInfo = Session["UserInfo"] as UserInfo;
                    loginTr.Visible = false;
                }
                if (Id > 0)
                {
                    // If the lookup fails, DiscussCount keeps its markup value.
                    try
                    {
                        Model.Info infoModel = DAL.InfoService.Get_9(Id, "DiscussCount");
                        DiscussCount.Text = infoModel.DiscussCount.ToString();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 登录按钮
        /// </summary>
        protected void BtnLogin_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // The password is compared as the MD5 of the trimmed input, via
                // SecurityHelper.MD5Encrypt. A null result or an ID of 0 counts as a failed login.
                Model.UserInfo userInfo = DAL.UserInfoService.Get_5(txtUserName.Text.Trim(), Common.SecurityHelper.MD5Encrypt(txtPwd.Text.Trim()));
                if (userInfo != null && userInfo.ID > 0)
                {
                    //记录Session值
                    Session["UserInfo"] = userInfo;
                    int informationId = Common.Util.ConvertToInt(Request.QueryString["id"]);
                    int userInfoID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
                    string absoluteFilename = System.Web.HttpContext.Current.Request.Url.AbsolutePath;
                    absoluteFilename = absoluteFilename.Remove(0, absoluteFilename.LastIndexOf("/") + 1).ToLower();
                    absoluteFilename = absoluteFilename.Substring(0, absoluteFilename.LastIndexOf(".")).ToLower().Trim();
                    string strUrl = string.Empty;
                    // Uses the same file-name rule as Page_Load. With UserInfo_ID 5 and id 12, the
                    // target is 'ir-5-12.html' on info_reviews and 'id-5-12.html' on any other
                    // page.
                    if (absoluteFilename == "info_reviews")
                    {
                        strUrl = "ir-" + userInfoID + "-" + informationId + ".html";
                    }
                    else
                    {
                        strUrl = "id-" + userInfoID + "-" + informationId + ".html";
                    }
                    Response.Redirect(strUrl);
                }
                else
                {
                    // Wrong credentials keep the visitor on the page and show an alert.
                    Common.ScriptHelper.Alert("用户名或者密码错误!");
                }
            }
            catch { }
        }
        protected void BtnRe_Click(object sender, ImageClickEventArgs e)
        {
            UserInfo userInfo = Session["UserInfo"] as UserInfo;
            int informationId = Common.Util.ConvertToInt(Request.QueryString["id"]);
            int userInfoID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
            string absoluteFilename = System.Web.HttpContext.Current.Request.Url.AbsolutePath;
            absoluteFilename = absoluteFilename.Remove(0, absoluteFilename.LastIndexOf("/") + 1).ToLower();
            absoluteFilename = absoluteFilename.Substring(0, absoluteFilename.LastIndexOf(".")).ToLower().Trim();
            string strUrl = string.Empty;
            if (absoluteFilename == "info_reviews")
            {
                strUrl = "ir-" + userInfoID + "-" + informationId + ".html";
            }
            else
            {
                strUrl = "id-" + userInfoID + "-" + informationId + ".html";
            }
            // Checks run in order: logged in, non-empty content, then a MemberTypeStatus of at
            // least 2. Each failure registers its own alert and returns before anything is
            // written.
            if (userInfo != null && userInfo.ID > 0)
            {
                // MemberTypeStatus is read from the database rather than from the session object,
                // so a status change applies without a new login.
                UserInfo userInfoModel = DAL.UserInfoService.Get_99(userInfo.ID, "MemberTypeStatus");
                int MemberStatus = userInfoModel.MemberTypeStatus;
                if (ReContent.Text == "")
                {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "ok1", "alert('请先输入评论内容');", true);
                    return;
                }
                else
                {
                    if (MemberStatus < 2)
                    {
                        ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "ok2", "alert('对不起，普通用户暂时不允许评论，请联系客服升级会员');", true);
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Content passes through Util.StrInsert before saving. The poster's
                            // company name comes from CorpInfoService.Get_9 using their user ID.
                            string Content = Common.Util.StrInsert(ReContent.Text);
                            string IPAddress = Request.UserHostAddress;
                            CorpInfo corpInfoModel = DAL.CorpInfoService.Get_9(0, userInfo.ID, "Corpname");
                            string Corpname = corpInfoModel.Corpname;
                            // The parameters carry the poster's IP, the content, the company name,
                            // the item ID, the user ID and the current time. The content
                            // parameter's size is the content's own length.
                            SqlParameter[] parms = {
                        Common.Util.MakeInParam("@IPAddress",SqlDbType.NVarChar,20,IPAddress),
                        Common.Util.MakeInParam("@Content",SqlDbType.NText,Content.Length,Content),
                        Common.Util.MakeInParam("@Corpname",SqlDbType.NText,100,Corpname),
                        Common.Util.MakeInParam("@Info_ID",SqlDbType.Int,4,informationId),
                        Common.Util.MakeInParam("@ReplyUserInfo_ID",SqlDbType.Int,4,userInfo.ID),
                        Common.Util.MakeInParam("@AddDate",SqlDbType.DateTime,8,DateTime.Now)
                    };
                            int rev = DAL.InfoReviewsService.Add(parms);
                            // A positive return from Add counts as success.
                            if (rev > 0)
                            {
                                //记录回复
                                Model.Info infoModel = DAL.InfoService.Get_8(informationId, "DiscussCount");
                                // Only after the review row is added is the item's DiscussCount
                                // read and written back plus one, so 7 becomes 8.
                                SqlParameter[] parmsUpDiscussCount = {
                                Common.Util.MakeInParam("@DiscussCount",SqlDbType.Int,4,infoModel.DiscussCount+1)
                            };
                                DAL.InfoService.Modify(parmsUpDiscussCount, informationId);
                                // On success, the script shows an alert and then navigates to the
                                // return URL, which reloads the count and the review list.
                                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "ok3", "alert('评论成功！');document.location.href='" + strUrl + "';", true);
                                return;
                            }
                            else
                            {
                                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "ok3", "alert('评论失败。系统异常，请联系管理员！');", true);
                                return;
                            }
                        }
                        catch
                        {
                            // Any exception in the lookups, the insert or the count update ends
                            // here with a generic failure alert. This includes a count update that
                            // fails after the review was already inserted.
                            ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "ok4", "alert('评论失败。系统异常，请联系管理员！');", true);
                            return;
                        }
                    }
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "ok2", "alert('请先登录，再评论。');", true);
                return;
            }
        }
    }
}
