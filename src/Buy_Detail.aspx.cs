/*
 * Renders the detail page for one buy listing, identified by the query-string listing id and owner
 * id. PageBind fills in the listing text, a category breadcrumb, the owner's contact details and
 * the owner's membership badge. Page_Load runs it on the first request and then picks one of three
 * contact panels from the visitor's session. Lookups that fail inside the try blocks are
 * swallowed, so those controls keep their markup defaults and the rest of the page still renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text; 
using Common;

namespace Web
{
    public partial class Buy_Detail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // All binding and panel choices happen only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                this.PageBind();
                // Exactly one panel is shown. A signed-in visitor with MemberTypeStatus 3 or more
                // gets ContactList, a lower status gets NoExpandMember, and a visitor without a
                // session entry gets LoginViewContact1.
                if (Session["UserInfo"] != null && Session["UserInfo"].ToString() != "")
                {
                    Model.UserInfo info = Session["UserInfo"] as Model.UserInfo;
                    if (info.MemberTypeStatus >= 3)
                    {
                        this.ContactList.Visible = true;
                    }
                    else
                    {
                        this.NoExpandMember.Visible = true;
                    }
                }
                else
                {
                    this.LoginViewContact1.Visible = true;
                }


            }
        }


        /// <summary>
        /// Loads the listing, the owner's company record and the owner's account in turn, and
        /// writes each one into the page's literals; the designer file declares these literals.
        /// </summary>
        private void PageBind()
        {
            int p_id = Util.ConvertToInt(Request.QueryString["id"]);
            int model_UserInfo_ID = Util.ConvertToInt(Request.QueryString["UserInfo_ID"]); 
            int MemberTypeStatus = 0;
            // Both ids must be positive; otherwise nothing is bound and the page renders with its
            // empty literals.
            if (p_id > 0 && model_UserInfo_ID > 0)
            {
                // The listing is fetched by both its id and its owner id, and only the named
                // columns are requested. Fields outside that list should not be relied on here.
                Model.CorpBuyInfo info = DAL.CorpBuyInfoService.Get_9(p_id, model_UserInfo_ID, "id,Title,Content,AddDate,MaturityDate,BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,Units,SmallNum");
                WebUtil.CheckInfo(model_UserInfo_ID);
                // Listing fields are filled only when a matching record came back with a positive
                // ID.
                if (info.ID > 0)
                {
                    // The encoded title is reused below as the page title through TitleStr.
                    this.Title.Text = HttpUtility.HtmlEncode(info.Title);
                    this.Content.Text = info.Content;
                    // CheckJs receives whatever markup WebUtil.Check returns for this owner, the
                    // "CorpProduct" key, the listing id, title and content.
                    this.CheckJs.Text = WebUtil.Check(model_UserInfo_ID, "CorpProduct", p_id, info.Title, this.Content.Text);
                    this.Units.Text = "/" + HttpUtility.HtmlEncode(info.Units);
                    this.SmallNum.Text = info.SmallNum.ToString();
                    this.MaturityDate.Text = info.MaturityDate.ToString("yyyy-MM-dd");
                    // Each category level with a positive id appends " > " and a link whose file
                    // name fixes the other levels at 0. For example, class1 5, class2 0 and class3
                    // 9 give links to bl-5-1.html and bl-0-0-9-1.html.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    if (info.BusinessClass1_ID > 0)
                    {
                        Model.BusinessClass1 BusinessClass1info = DAL.BusinessClass1Service.Get_2(info.BusinessClass1_ID);
                        sb.Append(" > <a href=\"bl-" + info.BusinessClass1_ID + "-1.html\">" + BusinessClass1info.Title + "</a>");
                    }
                    if (info.BusinessClass2_ID > 0)
                    {
                        Model.BusinessClass2 BusinessClass2info = DAL.BusinessClass2Service.Get_2(info.BusinessClass2_ID);
                        sb.Append(" > <a href=\"bl-0-" + info.BusinessClass2_ID + "-1.html\">" + BusinessClass2info.Title + "</a>");
                    }
                    if (info.BusinessClass3_ID > 0)
                    {
                        Model.BusinessClass3 BusinessClass3info = DAL.BusinessClass3Service.Get_9(info.BusinessClass3_ID, "Title");
                        sb.Append(" > <a href=\"bl-0-0-" + info.BusinessClass3_ID + "-1.html\">" + BusinessClass3info.Title + "</a>");
                    }
                    this.BusinessClass.Text = sb.ToString();
                }

                // The company record is looked up by owner id, with 0 passed as the first
                // argument, so it does not depend on the listing having been found.
                Model.CorpInfo iteminfo = DAL.CorpInfoService.Get_9(0, model_UserInfo_ID, "id,Corpname,RealName,Sex,Address,Postcode,Telephone,Fax,Url,RegionProvince_ID,RegionCity_ID,QQ,Cellularphone,optimizerDescription,optimizerKeywords,Qq");

                if (iteminfo is Model.CorpInfo && iteminfo.ID > 0)
                {
                    this.RealName2.Text = HttpUtility.HtmlEncode(iteminfo.RealName);
                    // The stored sex code is turned into its display name through the "Sex"
                    // small-class table.
                    this.Sex2.Text = DAL.SystemSmallClassService.GetSmallName("Sex", iteminfo.Sex.ToString());
                    this.Address.Text = HttpUtility.HtmlEncode(iteminfo.Address);
                    this.Telephone.Text = HttpUtility.HtmlEncode(iteminfo.Telephone);
                    this.Cellularphone.Text = HttpUtility.HtmlEncode(iteminfo.Cellularphone);
                    this.Fax.Text = HttpUtility.HtmlEncode(iteminfo.Fax);
                    this.QQ.Text = HttpUtility.HtmlEncode(iteminfo.Qq);
                    // The URL is run through WebUtil.HrefValue for the href and HTML-encoded for
                    // the visible text.
                    this.Url.Text = "<a href=\"" + WebUtil.HrefValue(iteminfo.Url) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(iteminfo.Url) + "</a>";

                    TitleStr.Text = Title.Text;
                    // The description and keywords meta tags come from the company's optimizer
                    // fields and are attribute-encoded.
                    LiOptimizer.Text = "<meta name=\"description\" content=\"" + HttpUtility.HtmlAttributeEncode(iteminfo.OptimizerDescription) + "\" />\n<meta name=\"keywords\" content=\"" + HttpUtility.HtmlAttributeEncode(iteminfo.OptimizerKeywords) + "\" />";

                    int Province_ID = iteminfo.RegionProvince_ID;
                    int City_ID = iteminfo.RegionCity_ID;
                    // The province title replaces the encoded street address, and the city title
                    // is then appended. For example, province 3 and city 40 show the province name
                    // directly followed by the city name. If a lookup throws, its catch leaves the
                    // text as it was.
                    if (Province_ID > 0)
                    {
                        try
                        {
                            Model.RegionProvince ritem = DAL.RegionProvinceService.Get_1(Province_ID, "Title");
                            Address.Text = ritem.Title;
                        }
                        catch { }
                    }
                    if (City_ID > 0)
                    {
                        try
                        {
                            Model.RegionCity ritem = DAL.RegionCityService.Get_1(City_ID, "Title");
                            Address.Text += ritem.Title;
                        }
                        catch { }
                    }
                }
                // Any exception in this block stops the badge, years and company-name output where
                // it happened, with no error shown.
                try
                {
                    Model.UserInfo userinfo = DAL.UserInfoService.Get_99(model_UserInfo_ID, "UserName,PackageUserName,AddDate,MemberTypeStatus");
                    MemberTypeStatus = userinfo.MemberTypeStatus;
                    // Status 5, 4 and 3 each get their own icon image; any other value shows the
                    // text that the "MemberTypeStatus" small-class table holds for it.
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
                        LiMemberTypeStatus.Text = DAL.SystemSmallClassService.Get_11("MemberTypeStatus", MemberTypeStatus);
                    }
                    if (userinfo is Model.UserInfo)
                    {
                        // Counts calendar years inclusively. An account added in the previous year
                        // shows 2, and one added this year shows 1.
                        LiYear.Text = (Util.ConvertToInt(DateTime.Now.ToString("yyyy")) - Util.ConvertToInt(userinfo.AddDate.ToString("yyyy")) + 1).ToString();
                    }

                    //公司名称Label
                    if (userinfo is Model.UserInfo)
                    {
                        // The company name links to an address built from the account's UserName,
                        // and this happens only when UserName is non-empty.
                        if (userinfo.UserName != "")
                        {
                            //个人网站
                            string CorpUrl = "http://" + HttpUtility.HtmlAttributeEncode(userinfo.UserName) + ".dordetra.com";
                            Corpname.Text = "<a href=\"" + CorpUrl + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(iteminfo.Corpname) + "</a>";
                            string UserInfo_CartOpenStatusStr = "UserInfo_CartOpenStatus";
                            int UserCartOpenStatus = 0;
                            // A failed read leaves UserCartOpenStatus at 0.
                            try { UserCartOpenStatus = DAL.UserInfoService.GetUserFunctionValue(UserInfo_CartOpenStatusStr, model_UserInfo_ID); }
                            catch { }

                        }
                    }

                }
                catch { } 
            }
        }
    }
}
