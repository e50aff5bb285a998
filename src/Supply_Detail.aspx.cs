/*
 * Renders the detail page of one supply product, named by the id and UserInfo_ID query parameters;
 * both must be positive for anything to load. PageBind fills the product fields, a keyword link
 * list, a category breadcrumb and other products of the same owner. It then fills the owner's
 * company contact block, member badge, membership years and website link, and finally the main
 * image. MemberTypeStatus is shared local state: it starts at 0 and only the user lookup sets it,
 * so a failed lookup sends the link and image steps down their low-status branches.
 * Rep1_ItemDataBound fetches a thumbnail for each related product and shortens titles.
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
    public partial class Supply_Detail : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs only on the first request.
            if (!IsPostBack)
            {
                PageBind();
            }
        }

        /// <summary>
        /// The steps run in an order later ones rely on. TitleStr and the image title attribute
        /// reuse Title.Text, WebSite copies Url.Text after the member step may rewrite it, and the
        /// image step reads MemberTypeStatus and ImagesUrl set earlier.
        /// </summary>
        private void PageBind()
        {

            int id = Util.ConvertToInt(Request.QueryString["id"]);
            int UserInfo_ID = Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
            int MemberTypeStatus = 0;
            String IndexUrl = String.Empty;
            string ImagesUrl = String.Empty;
            // If either id is not positive, nothing is bound and the controls keep their markup
            // defaults.
            if (id > 0 && UserInfo_ID > 0)
            {

                // Cp_CorpProductImagesUrl is kept in ImagesUrl for the image step at the end of
                // this method.
                CorpProduct model = CorpProductService.Get_9(id, UserInfo_ID, "id,Title,MemberPrice,Units,SmallNum,MaturityDate,Content,CorpProductClass1_ID,BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,Cp_CorpProductImagesUrl,KeyWord");

                WebUtil.CheckInfo(UserInfo_ID);

                // When the product ID is not positive, the product fields and related list are
                // skipped, but the company, member and image steps below still run.
                if (model.ID > 0)
                {
                    ImagesUrl = model.Cp_CorpProductImagesUrl;
                    Title.Text = HttpUtility.HtmlEncode(model.Title);
                    Content.Text = model.Content;
                    CheckJs.Text = WebUtil.Check(UserInfo_ID, "CorpProduct", id, model.Title, Content.Text);

                    // A positive price is shown with the 元 unit appended; zero or a negative price
                    // shows 面议 instead.
                    if (model.MemberPrice > 0)
                    {
                        MemberPrice.Text = model.MemberPrice + "元";


                    }
                    else
                    {
                        MemberPrice.Text = "面议";



                    }
                    // The unit appears twice: prefixed with a slash next to the price, and plain
                    // in Units2.
                    Units.Text = "/" + HttpUtility.HtmlEncode(model.Units);
                    Units2.Text = HttpUtility.HtmlEncode(model.Units);
                    SmallNum.Text = model.SmallNum.ToString();




                    // A maturity date earlier than now shows the red 已过期 marker; otherwise it
                    // shows the date as yyyy-MM-dd. A conversion failure leaves MaturityDate
                    // empty.
                    try
                    {

                        if (Convert.ToDateTime(model.MaturityDate) < DateTime.Now)
                        {
                            MaturityDate.Text = "<span style=\"color:red;\">已过期</span>";
                        }
                        else
                        {
                            MaturityDate.Text = model.MaturityDate.ToString("yyyy-MM-dd");
                        }
                    }
                    catch
                    { }


                    // Keywords are comma-separated, and each becomes its own search link. KeyWord
                    // "x,y" gives SS-0-0-0-1-<encoded x>.html and SS-0-0-0-1-<encoded y>.html,
                    // each followed by a space. An empty KeyWord still yields one link with empty
                    // text, because Split returns one empty element.
                    String KeyWordStr = model.KeyWord;
                    String[] KeyWordArray = KeyWordStr.Split(',');



                    StringBuilder KeyWordSb = new StringBuilder();
                    for (int i = 0; i < KeyWordArray.Length; i++)
                    {

                        // Every % in the Util.ChineseUrlEncode output becomes $, so the encoded
                        // keyword fits the link's file-name segment.
                        String KeyWordEncode = Util.ChineseUrlEncode(KeyWordArray[i]).Replace("%", "$");

                        String Link = "<a href=\"SS-0-0-0-1-" + KeyWordEncode + ".html\">" + HttpUtility.HtmlEncode(KeyWordArray[i]) + "</a> ";

                        KeyWordSb.Append(Link);




                    }

                    KeyWord.Text = KeyWordSb.ToString();


                    // Each positive class id appends " > " and a link, and the zero-filled slots
                    // select the level: sl-{id}-1.html, sl-0-{id}-1.html or sl-0-0-{id}-1.html.
                    // For example, class ids 3, 12 and 0 give two links.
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






                    if (UserInfo_ID > 0)
                    {
                        // GetList_2 receives the current id, the owner and a column string
                        // starting with top 6. When no rows come back, NoProduct shows the
                        // no-products message.
                        Rep1.DataSource = CorpProductService.GetList_2(id, UserInfo_ID, " top 6 id,title,UserInfo_ID ");
                        Rep1.DataBind();
                        if (Rep1.Items.Count < 1)
                        {
                            NoProduct.Text = "<font style=\"padding:5px;\">对不起，暂无相关产品信息</font>";
                        }

                    }
                    else
                    {
                        NoProduct.Text = "<font style=\"padding:5px;\">对不起，暂无相关产品信息</font>";
                    }
                }
                // Company details are fetched by owner alone, whether or not the product was
                // found. A null or ID-less result skips the contact block.
                CorpInfo iCorpInfo = CorpInfoService.Get_9(0, UserInfo_ID, "id,Corpname,RealName,Sex,Address,Postcode,Telephone,Fax,Url,RegionProvince_ID,RegionCity_ID,QQ,Cellularphone,optimizerDescription,optimizerKeywords,Qq");

                if (iCorpInfo != null && iCorpInfo.ID > 0)
                {

                    RealName2.Text = HttpUtility.HtmlEncode(iCorpInfo.RealName);

                    // The stored Sex value is shown as its label from SystemSmallClassService
                    // under the "Sex" key.
                    Sex2.Text = SystemSmallClassService.GetSmallName("Sex", iCorpInfo.Sex.ToString());
                    Address.Text = HttpUtility.HtmlEncode(iCorpInfo.Address);

                    Telephone.Text = HttpUtility.HtmlEncode(iCorpInfo.Telephone);
                    Cellularphone.Text = HttpUtility.HtmlEncode(iCorpInfo.Cellularphone);
                    Fax.Text = HttpUtility.HtmlEncode(iCorpInfo.Fax);
                    QQ.Text = HttpUtility.HtmlEncode(iCorpInfo.Qq);
                    // Url starts as the company site link. For statuses of 1 or below the member
                    // step replaces it with the shop URL, and WebSite copies whichever value is
                    // final.
                    Url.Text = "<a href=\"" + WebUtil.HrefValue(iCorpInfo.Url) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(iCorpInfo.Url) + "</a>";
                    // TitleStr reuses the already HTML-encoded product title.
                    TitleStr.Text = Title.Text;
                    LiOptimizer.Text = "<meta name=\"description\" content=\"" + HttpUtility.HtmlAttributeEncode(iCorpInfo.OptimizerDescription) + "\" />\n<meta name=\"keywords\" content=\"" + HttpUtility.HtmlAttributeEncode(iCorpInfo.OptimizerKeywords) + "\" />";





                    // When a province is set, its title replaces the street address set above. The
                    // city title is then appended with no separator, e.g. province A and city B
                    // give "AB". Each lookup has its own try, so a failed province lookup leaves
                    // the street address in place.
                    int Province_ID = iCorpInfo.RegionProvince_ID;
                    int City_ID = iCorpInfo.RegionCity_ID;
                    if (Province_ID > 0)
                    {
                        try
                        {
                            RegionProvince iRegionProvince = RegionProvinceService.Get_1(Province_ID, "Title");
                            Address.Text = iRegionProvince.Title;
                        }
                        catch { }
                    }
                    if (City_ID > 0)
                    {
                        try
                        {
                            RegionCity iRegionCity = RegionCityService.Get_1(City_ID, "Title");

                            Address.Text += iRegionCity.Title;
                        }
                        catch { }
                    }


                }

                // MemberTypeStatus is set here; if this lookup throws, it stays 0 and the image
                // step takes the lower-status branch.
                try
                {

                    UserInfo iUserInfo = UserInfoService.Get_99(UserInfo_ID, "UserName,PackageUserName,AddDate,MemberTypeStatus");
                    MemberTypeStatus = iUserInfo.MemberTypeStatus;


                    // Statuses 5, 4 and 3 each get a fixed badge image; any other value takes its
                    // label from SystemSmallClassService.Get_11.
                    if (MemberTypeStatus == 5)
                    {
                        LiMemberTypeStatus.Text = "<img src=\"/images/vip_ico_Gold.gif\"/>";
                    }
                    else if (MemberTypeStatus == 4)
                    {
                        LiMemberTypeStatus.Text = "<img src=\"/images/vip_ico_Silver.gif\" />";
                    }
                    else if (MemberTypeStatus == 3)
                    {
                        LiMemberTypeStatus.Text = "<img src=\"/images/vip_ico_Copper.gif\" />";
                    }
                    else
                    {
                        LiMemberTypeStatus.Text = SystemSmallClassService.Get_11("MemberTypeStatus", MemberTypeStatus);
                    }

                    if (iUserInfo != null)
                    {
                        // The year count is inclusive. An account added in year N and viewed in
                        // year N+1 shows 2; the same year shows 1.
                        LiYear.Text = (Util.ConvertToInt(DateTime.Now.ToString("yyyy")) - Util.ConvertToInt(iUserInfo.AddDate.ToString("yyyy")) + 1).ToString();
                    }

                    if (iUserInfo != null && iUserInfo.UserName != "")
                    {
                        // The shop URL puts the attribute-encoded UserName in the host, and
                        // Corpname links there for every status.
                        IndexUrl = "http://" + HttpUtility.HtmlAttributeEncode(iUserInfo.UserName) + ".shop.example";

                        Corpname.Text = "<a href=\"" + IndexUrl + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(iCorpInfo.Corpname) + "</a>";


                        // Above status 1, moreProduct points to the company site. Otherwise both
                        // moreProduct and Url switch to the shop URL, and the site label changes
                        // with them.
                        if (MemberTypeStatus > 1)
                        {
                            moreProduct.HRef = HttpUtility.HtmlDecode(WebUtil.HrefValue(iCorpInfo.Url));
                            WebSiteTitle.Text = "企业网站";
                        }
                        else
                        {
                            moreProduct.HRef = HttpUtility.HtmlDecode(IndexUrl);
                            Url.Text = "<a href=\"" + IndexUrl + "\" target=\"_blank\">" + IndexUrl + "</a>";
                            WebSiteTitle.Text = "商铺网站";
                        }

                        // Status 4 or above also shows the certified icon.
                        if (MemberTypeStatus >= 4)
                        {

                            Certificate.Text = "<img src=\"/images/ico_Certified.gif\" />";
                        }
                        WebSite.Text = Url.Text;


                        String FunctionVariable = "UserInfo_CartOpenStatus";




                        int CartOpenStatus = 0;
                        try
                        {
                            CartOpenStatus = UserInfoService.GetUserFunctionValue(FunctionVariable, UserInfo_ID);

                        }
                        catch { }




                    }
                }
                catch
                {
                }

                // Above status 1, the image comes from the product's own image URL. Otherwise it
                // comes from the CorpProductImages record. Both branches link to the sdi- image
                // page.
                if (MemberTypeStatus > 1)
                {
                    // Here the image page link has an empty last segment; the other branch puts
                    // the image record id there.
                    String ImageUrl = "/sdi-" + UserInfo_ID + "-" + id + "-.html";

                    djfd.HRef = ImageUrl;
                    if (!String.IsNullOrEmpty(ImagesUrl))
                    {
                        // The large image inserts 1_ before the file name: /p/a/b.jpg becomes
                        // /p/a/1_b.jpg. A path with no slash makes LastIndexOf return -1, so the
                        // prefix goes in front of the whole string.
                        String BigImgPath = ImagesUrl.Substring(0, ImagesUrl.LastIndexOf("/") + 1);
                        string ImgName = ImagesUrl.Substring(ImagesUrl.LastIndexOf("/") + 1);
                        BigImgPath = BigImgPath + "1_" + ImgName;

                        // Title.Text is already HTML-encoded, so it goes into the title attribute
                        // as it is.
                        Images.Text = "<a title=\"" + Title.Text + "\" href=\"" + ImageUrl + "\" ><img src=\"" + HttpUtility.HtmlAttributeEncode(BigImgPath) + "\"  border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\"/></a>";

                    }
                    else
                    {

                        Images.Text = "<a href=\"javascript:\"><img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/></a>";
                    }


                }
                else
                {
                    try
                    {




                        // Any throw here, including from a null record, falls to the catch that
                        // shows the placeholder image.
                        CorpProductImages iCorpProductImages = CorpProductImagesService.Get_8(id, UserInfo_ID, "id,Images");
                        String ImageUrl = "/sdi-" + UserInfo_ID + "-" + id + "-" + iCorpProductImages.ID + ".html";
                        djfd.HRef = ImageUrl;
                        if (!String.IsNullOrEmpty(iCorpProductImages.Images))
                        {
                            String BigImgPath = Util.GetFilePath_2("CorpProductImages", "1_" + iCorpProductImages.Images, 1);
                            Images.Text = "<a title=\"" + Title.Text + "\" href=\"" + ImageUrl + "\" ><img src=\"" + BigImgPath + "\"  border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\"/></a>";

                        }
                        else
                        {

                            Images.Text = "<a href=\"javascript:\"><img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/></a>";
                        }

                    }
                    catch
                    {
                        Images.Text = "<a href=\"javascript:\"><img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/></a>";
                    }
                }



            }
        }


        /// <summary>
        /// ItemIndex of -1 marks header and footer rows, so only data rows are processed. Each row
        /// costs one image query, keyed by the row's id and UserInfo_ID literals. A failure shows
        /// the placeholder image. Titles are cut only when Util.GetByteLength exceeds 14.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemIndex >= 0)
            {
                Literal id = e.Item.FindControl("id") as Literal;
                Literal UserInfo_ID = e.Item.FindControl("UserInfo_ID") as Literal;
                Literal ImagesLiteral = e.Item.FindControl("Images") as Literal;
                if (ImagesLiteral != null)
                {
                    try
                    {


                        CorpProductImages iCorpProductImages = CorpProductImagesService.Get_8(Util.ConvertToInt(id.Text.Trim()), Util.ConvertToInt(UserInfo_ID.Text), "Images");
                        if (!String.IsNullOrEmpty(iCorpProductImages.Images))
                        {
                            String BigImgPath = Util.GetFilePath_2("CorpProductImages", "1_" + iCorpProductImages.Images, 1);
                            ImagesLiteral.Text = "<img src=\"" + BigImgPath + "\"  border=\"0\"  />";

                        }
                        else
                        {

                            ImagesLiteral.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>";
                        }

                    }
                    catch
                    {
                        ImagesLiteral.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>";
                    }
                }


                Literal Title = e.Item.FindControl("Title") as Literal;
                if (Title != null && Title.Text != "")
                {
                    if (Util.GetByteLength(Title.Text) > 14)
                    {
                        Title.Text = Util.SubString(Title.Text, 14);
                    }
                }
            }






        }



    }
}
