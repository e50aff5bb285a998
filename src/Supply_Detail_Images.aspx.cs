/*
 * Renders the large-image page for one supply product named by id and UserInfo_ID. PageBind sets
 * the title and category breadcrumb from the product. It then reads the owner's MemberTypeStatus
 * and shop URL, builds the company and website links from them, and finally shows the main image.
 * Member status decides both the link targets and the image source, and it stays 0 when the user
 * lookup fails. Image paths here use the 0_ prefix, where the detail page uses 1_.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;
using Model;
using Common;

namespace Web
{
    public partial class Supply_Detail_Images : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                PageBind();
            }
        }

        private void PageBind()
        {

            int id = Util.ConvertToInt(Request.QueryString["id"]);
            int UserInfo_ID = Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
            int MemberTypeStatus = 0;
            String IndexUrl = String.Empty;
            string ImagesUrl = String.Empty;
            // If either id is not positive, nothing is bound.
            if (id > 0 && UserInfo_ID > 0)
            {

                CorpProduct model = CorpProductService.Get_9(id, UserInfo_ID, "id,Title,Cp_CorpProductImagesUrl,BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID");
                WebUtil.CheckInfo(UserInfo_ID);

                // Only the title and ImagesUrl depend on a positive product ID; the breadcrumb
                // below reads the class ids regardless.
                if (model.ID > 0)
                {
                    ImagesUrl = model.Cp_CorpProductImagesUrl;

                    Title.Text = HttpUtility.HtmlEncode(model.Title);

                }
                // Each positive class id adds " > " and a link, using the same sl- link formats as
                // the detail page.
                StringBuilder str = new StringBuilder();
                if (model.BusinessClass1_ID > 0)
                {
                    BusinessClass1 iBusinessClass1 = BusinessClass1Service.Get_2(model.BusinessClass1_ID);

                    str.Append(" > <a href=\"sl-" + model.BusinessClass1_ID + "-1.html\">" + iBusinessClass1.Title + "</a>");


                }

                if (model.BusinessClass2_ID > 0)
                {
                    BusinessClass2 iBusinessClass2 = BusinessClass2Service.Get_2(model.BusinessClass2_ID);
                    str.Append(" > <a href=\"sl-0-" + model.BusinessClass2_ID + "-1.html\">" + iBusinessClass2.Title + "</a>");

                }
                if (model.BusinessClass3_ID > 0)
                {
                    BusinessClass3 iBusinessClass3 = BusinessClass3Service.Get_9(model.BusinessClass3_ID, "Title");
                    str.Append(" > <a href=\"sl-0-0-" + model.BusinessClass3_ID + "-1.html\">" + iBusinessClass3.Title + "</a>");



                }

                BusinessClass.Text = str.ToString();

                // This block must run before the company step, because that step reads both
                // MemberTypeStatus and IndexUrl.
                try
                {

                    UserInfo iUserInfo = UserInfoService.Get_99(UserInfo_ID, "MemberTypeStatus,UserName");
                    MemberTypeStatus = iUserInfo.MemberTypeStatus;
                    IndexUrl = "http://" + HttpUtility.HtmlAttributeEncode(iUserInfo.UserName) + ".shop.example";
                    // For status 1 or below, the site link points at the shop here; above 1, the
                    // company step sets WebSiteTitle instead.
                    if (MemberTypeStatus <= 1)
                    {

                        WebSiteTitle.Text = "<a href=\"" + IndexUrl + "\" target=\"_blank\" >进入商铺网站</a>";
                    }
                }
                catch
                {
                }

                try
                {

                    CorpInfo iCorpInfo = CorpInfoService.Get_9(0, UserInfo_ID, "id,Corpname,Url,optimizerDescription,optimizerKeywords");
                    if (iCorpInfo != null && iCorpInfo.ID > 0)
                    {
                        // Above status 1, both links go to the company site through HrefValue.
                        // Otherwise Corpname links to the shop URL built above, which is empty if
                        // the user lookup failed.
                        if (MemberTypeStatus > 1)
                        {
                            WebSiteTitle.Text = "<a href=\"" + WebUtil.HrefValue(iCorpInfo.Url) + "\" target=\"_blank\">进入企业网站</a>";
                            Corpname.Text = "<a href=\"" + WebUtil.HrefValue(iCorpInfo.Url) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(iCorpInfo.Corpname) + "</a>";
                        }
                        else
                        {
                            Corpname.Text = "<a href=\"" + IndexUrl + "\" target=\"_blank\" >" + HttpUtility.HtmlEncode(iCorpInfo.Corpname) + "</a>";

                        }


                        // TitleStr gets a trailing underscore and is set only when a company
                        // record is found.
                        TitleStr.Text = Title.Text + "_";
                        LiOptimizer.Text = "<meta name=\"description\" content=\"" + HttpUtility.HtmlAttributeEncode(iCorpInfo.OptimizerDescription) + "\" />\n<meta name=\"keywords\" content=\"" + HttpUtility.HtmlAttributeEncode(iCorpInfo.OptimizerKeywords) + "\" />";
                    }
                }
                catch { }


                if (MemberTypeStatus > 1)
                {
                    if (!String.IsNullOrEmpty(ImagesUrl))
                    {
                        // The full-size path inserts 0_ before the file name: /p/x.jpg becomes
                        // /p/0_x.jpg.
                        String BigImgPath = ImagesUrl.Substring(0, ImagesUrl.LastIndexOf("/") + 1);
                        string ImgName = ImagesUrl.Substring(ImagesUrl.LastIndexOf("/") + 1);
                        BigImgPath = BigImgPath + "0_" + ImgName;

                        Images.Text = "<img src=\"" + HttpUtility.HtmlAttributeEncode(BigImgPath) + "\"  border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\"/>";

                    }
                    else
                    {

                        Images.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>";
                    }


                }
                else
                {
                    // A throw here, including from a null record, shows the placeholder image.
                    try
                    {




                        CorpProductImages iCorpProductImages = CorpProductImagesService.Get_8(id, UserInfo_ID, "id,Images");
                        if (!String.IsNullOrEmpty(iCorpProductImages.Images))
                        {
                            String BigImgPath = Util.GetFilePath_2("CorpProductImages", "0_" + iCorpProductImages.Images, 1);
                            Images.Text = "<img src=\"" + BigImgPath + "\"  border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\"/>";

                        }
                        else
                        {

                            Images.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>";
                        }

                    }
                    catch
                    {
                        Images.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>";
                    }
                }



            }
        }

    }
}
