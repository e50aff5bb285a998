/*
 * Runs a keyword search over buy listings. On the first GET the page reads the keyword and the
 * optional province, city and member-tier filters from the query string. It fills three filter
 * dropdowns, looks the keyword up, raises its search count, and gives the pager a URL-rewrite
 * pattern and a record count. ChangePage rebinds rows through BindData with the same where() table
 * that was used for counting. Choosing a dropdown value posts back only to redirect to a rebuilt
 * bs-….html URL, so all filter state lives in the query string. where() reads BuyInfoKeyWords_ID,
 * which only Page_Load sets.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Common;
using System.Text;

namespace Web.Include.Buy_Search
{
    public partial class B1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Keyword row ID from Page_Load's lookup. It stays 0 when the keyword is missing and on
        /// requests where Page_Load's setup branch doesn't run. where() puts it first in the serial
        /// number.
        /// </summary>
        int BuyInfoKeyWords_ID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {

            // All setup runs only on a non-postback request. Dropdown postbacks do nothing here,
            // because their handlers redirect to a fresh GET.
            if (!Page.IsPostBack)
            {
                //检查关键词是否为空
                string Title = Common.Util.ChineseUrlDecode(Request.QueryString["Title"]);
                // Without a keyword, the dropdowns stay unfilled and the pager keeps its defaults.
                if (string.IsNullOrEmpty(Title))
                {
                    return;
                }

                // Assigning a SelectedValue that isn't in the list throws
                // ArgumentOutOfRangeException. The catch lets a stale ID in the URL fall through
                // to the keyword lookup below.
                try
                {
                    //所有省份
                    GetRegionProvince();
                    //初始化市区
                    ddlRegionCity.Items.Insert(0, new ListItem("市", ""));

                    //如果以前选择过地区则绑定,选择数据
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        // The province must be selected before its cities are fetched. The city
                        // list is filled only in this branch, so without a province it holds just
                        // the placeholder.
                        ddlRegionProvince.SelectedValue = Request.QueryString["RegionProvince_ID"];
                        GetRegionCity(Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]));
                        // Applied after the cities are bound, because SelectedValue must match an
                        // existing item.
                        ddlRegionCity.SelectedValue = Request.QueryString["RegionCity_ID"];
                    }

                    //会员类型
                    GetMemberTypeStatus();
                    //绑定数据
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                    {
                        // The tier list is bound just above, so this value can match one of its
                        // items.
                        ddlMemberTypeStatus.SelectedValue = Request.QueryString["MemberTypeStatus"];
                    }

                }
                catch
                {

                }

                //查询关键词的信息
                Model.BuyInfoKeyWords BuyInfoKeyWordsModel = DAL.BuyInfoKeyWordsService.Get_8(Title, "id,SearchCount");

                //获取供应键ID
                BuyInfoKeyWords_ID = BuyInfoKeyWordsModel.ID;
                // When the lookup yields no positive ID, the pager gets neither a pattern nor a
                // record count.
                if (BuyInfoKeyWords_ID > 0)
                {
                    // AspNetPager replaces a %name% token with that query-string value, so each
                    // filter that is present carries over to every page link. Filters that are
                    // absent become a literal 0.
                    string RegionProvince_ID = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        RegionProvince_ID = "%RegionProvince_ID%";
                    }

                    string RegionCity_ID = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionCity_ID"]))
                    {
                        RegionCity_ID = "%RegionCity_ID%";
                    }

                    string MemberTypeStatus = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                    {
                        MemberTypeStatus = "%MemberTypeStatus%";
                    }

                    // For example, province 5 with no city or tier gives the pattern
                    // bs-5-0-0-{0}-%Title%.html, and page 3 links to bs-5-0-0-3-<keyword>.html.
                    string UrlTitle = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["Title"]))
                    {
                        UrlTitle = "%Title%";
                    }

                    //设置分页条的URL地址规则
                    pager.UrlRewritePattern = "~/bs-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + MemberTypeStatus + "-{0}-" + UrlTitle + ".html";

                    //关键词搜索次数统计
                    try
                    {
                        // Increments the count loaded by Get_8. A failure here is ignored so that
                        // it can't stop the record count below.
                        int SearchCount = BuyInfoKeyWordsModel.SearchCount + 1;
                        DAL.BuyInfoKeyWordsService.Modify(SearchCount, BuyInfoKeyWordsModel.ID);
                    }
                    catch
                    {
                    }

                    //统计出记录数，设置给分页控件
                    Hashtable h = where();
                    // The serial from where() is the lookup key for the count. BindData passes the
                    // same table to the paged query, so the count and the rows agree.
                    string SearchSerialNumber = h["SearchSerialNumber"].ToString();

                    // The tier is passed on its own as well, while the serial includes it only
                    // when it is positive.
                    int MemberTypeStatus2 = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

                    // The pager derives its page count and page links from this total and its
                    // PageSize.
                    pager.RecordCount = DAL.BuyInfoKeyWordsSearchRecordCountService.BuyInfoKeyWordsSearchRecordCount(SearchSerialNumber, MemberTypeStatus2);
                }
            }
        }

        #region 地区选择 ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        /// <summary>
        /// 所有省份
        /// </summary>
        private void GetRegionProvince()
        {
            ddlRegionProvince.DataSource = DAL.RegionProvinceService.GetList_1(219);
            ddlRegionProvince.DataTextField = "Title";
            ddlRegionProvince.DataValueField = "id";
            ddlRegionProvince.DataBind();
            // Inserted at index 0 after binding. Its empty value is what the province redirect
            // writes when "all" is chosen, for example bs--0-0-1-<keyword>.html.
            ddlRegionProvince.Items.Insert(0, new ListItem("所有省份", ""));
        }

        /// <summary>
        /// 根据省ID获取地市
        /// </summary>
        /// <param name="RegionProvince_ID"></param>
        private void GetRegionCity(int RegionProvince_ID)
        {
            // Called only from Page_Load, once a province ID has come from the query string.
            ddlRegionCity.DataSource = DAL.RegionCityService.GetList_1(RegionProvince_ID);
            ddlRegionCity.DataTextField = "Title";
            ddlRegionCity.DataValueField = "id";
            ddlRegionCity.DataBind();
            ddlRegionCity.Items.Insert(0, new ListItem("所有城市", ""));
        }
        #endregion

        #region 会员类型
        /// <summary>
        /// 会员类型
        /// </summary>
        private void GetMemberTypeStatus()
        {
            ddlMemberTypeStatus.DataSource = DAL.SystemBigClassService.GetSystemBigClassName("MemberTypeStatus");
            ddlMemberTypeStatus.DataTextField = "Title";
            // ValueNum becomes the MemberTypeStatus query value, which where() appends to the
            // serial only when it is positive.
            ddlMemberTypeStatus.DataValueField = "ValueNum";
            ddlMemberTypeStatus.DataBind();
            ddlMemberTypeStatus.Items.Insert(0, new ListItem("所有会员类型", ""));
        }
        #endregion


        #region 省选择
        /// <summary>
        /// 省选择
        /// </summary>
        protected void ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds "bs-P-0-0-1-Title.html", the pager pattern's full form, so a keyword that
            // begins with digits and a dash is not read as filter parts; any city and member tier
            // selection is dropped. Title is put back into the URL unencoded.
            string url = "bs-" + ddlRegionProvince.SelectedValue + "-0-0-1-" + Request.QueryString["Title"] + ".html";

            // The URL is relative, so it resolves against the current page's path. Redirect ends
            // the response, and the next GET runs the first-load path with the new filters.
            Response.Redirect(url);
        }
        #endregion

        #region 市选择
        /// <summary>
        /// 市选择
        /// </summary>
        protected void ddlRegionCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the province from the query string and starts again at page 1, but drops the
            // member tier (0), in the same full form as the province choice.
            string url = "bs-" + Request.QueryString["RegionProvince_ID"] + "-" + ddlRegionCity.SelectedValue + "-0-1-" + Request.QueryString["Title"] + ".html";

            // The redirect returns to page 1 with the new city. A province missing from the query
            // string leaves an empty segment, as in bs--12-0-1-<keyword>.html.
            Response.Redirect(url);
        }
        #endregion

        #region  会员类型选择
        /// <summary>
        /// 会员类型
        /// </summary>
        protected void ddlMemberTypeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Province and city are parsed to ints here rather than copied as raw strings, so this
            // URL carries numbers.
            int RegionProvince_ID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);

            // For example, province 5, city 12 and tier 3 give bs-5-12-3-1-<keyword>.html, which
            // resets to page 1 but keeps both regions.
            string url = "bs-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + ddlMemberTypeStatus.SelectedValue + "-1-" + Request.QueryString["Title"] + ".html";

            Response.Redirect(url);
        }
        #endregion


        #region 分页
        /// <summary>
        /// 绑定分页数据
        /// </summary>
        void BindData()
        {
            // Uses the pager's current page index and size. The where() serial embeds the keyword
            // ID that Page_Load stored earlier in the same request.
            DataSet ds = DAL.BuyInfoKeyWordsSearchService.GetPageSource2(pager.CurrentPageIndex, pager.PageSize, where());

            Rep1.DataSource = ds;
            Rep1.DataBind();
        }

        /// <summary>
        /// 页定页事件
        /// </summary>
        public void ChangePage(Object src, EventArgs e)
        {
            //重绑数据
            BindData();
        }
        #endregion

        #region where 返回条件
        /// <summary>
        /// where 条件
        /// </summary>
        /// <returns></returns>
        private Hashtable where()
        {
            Hashtable ht = new Hashtable();

            string SearchSerialNumber = string.Empty;

            int RegionProvince_ID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            int MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

            // For example, keyword 42, province 5, city 0 and tier 3 give 42-5-0-3. With tier 0
            // the result is 42-5-0, so the segment count varies.
            SearchSerialNumber = BuyInfoKeyWords_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
            if (MemberTypeStatus > 0)
            {
                SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;
            }

            // A one-entry table that callers read by this exact key.
            ht.Add("SearchSerialNumber", SearchSerialNumber);

            return ht;
        }
        #endregion

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items have an ItemIndex of -1 and carry no row data.
            if (e.Item.ItemIndex < 0)
            {

                return;
            }

            Literal Title = e.Item.FindControl("Title") as Literal;
            if(Title!=null && Title.Text!="")
            {
                // Cut only past 34 by GetByteLength. Unlike BriefContent, no ellipsis is added.
                if (Common.Util.GetByteLength(Title.Text) > 34)
                {
                    Title.Text = Common.Util.SubString(Title.Text, 34);
                }
            }

            Literal BriefContent = e.Item.FindControl("BriefContent") as Literal;
            if (BriefContent != null && BriefContent.Text != "")
            {
                if (Common.Util.GetByteLength(BriefContent.Text) > 120)
                {
                    // The ellipsis is appended after the cut, so the displayed text runs three
                    // characters past the cut point.
                    BriefContent.Text = Common.Util.SubString(BriefContent.Text, 120) + "...";
                }
            }

            Literal UserInfo_ID = e.Item.FindControl("UserInfo_ID") as Literal;
            Literal CorpBuyInfo_ID = e.Item.FindControl("CorpBuyInfo_ID") as Literal;
            Literal UserName = e.Item.FindControl("UserName") as Literal;

            // UserName, UserInfo_ID and CorpBuyInfo_ID must exist in the item template, because
            // they are dereferenced without null checks.
            string UserName2 = UserName.Text;

            int UserInfo_ID2 = Common.Util.ConvertToInt(UserInfo_ID.Text);
            int CorpBuyInfo_ID2 = Common.Util.ConvertToInt(CorpBuyInfo_ID.Text);

            //链接地址 bd-UserInfo_ID-BuyInfo_ID.html
            HtmlAnchor url1 = e.Item.FindControl("url1") as HtmlAnchor;
            if (url1 != null)
            {
                // For example, user 7 and listing 301 give /bd-7-301.html. The contact links below
                // repeat this same target.
                url1.HRef = "/bd-" + UserInfo_ID2 + "-" + CorpBuyInfo_ID2 + ".html";
            }

            Literal MemberTypeStatus = e.Item.FindControl("MemberTypeStatus") as Literal;
            Literal MemberTypeStatusTable = e.Item.FindControl("MemberTypeStatusTable") as Literal;
            Literal MemberTypeStatusContact = e.Item.FindControl("MemberTypeStatusContact") as Literal;

            HtmlGenericControl DivProductStyle = e.Item.FindControl("DivProductStyle") as HtmlGenericControl;

            // Once MemberTypeStatus is present, DivProductStyle and both target Literals are used
            // without checks, so the template must contain them too.
            if (MemberTypeStatus != null)
            {
                int MemberTypeStatus2 = Common.Util.ConvertToInt(MemberTypeStatus.Text);

                // Items 0, 2 and 4 get bgcolor1, while items 1 and 3 get bgcolor2, which
                // alternates the row background.
                if (e.Item.ItemIndex % 2 == 0)
                {
                    DivProductStyle.Attributes.Add("class", "plistbox bgcolor1");
                }
                else
                {
                    DivProductStyle.Attributes.Add("class", "plistbox bgcolor2");
                }

                // Tiers 1 and 2 get a coloured text label and a text contact link. Tiers 3 to 5
                // get an image table and an image contact link. Any other value leaves both
                // Literals as the template bound them.
                if (MemberTypeStatus2 == 1)//未付费会员
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:black;\">普通会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + UserInfo_ID2 + "-" + CorpBuyInfo_ID2 + ".html\">联系方式</a>";


                }
                if (MemberTypeStatus2 == 2)//建站会员
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:Green\">建站会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + UserInfo_ID2 + "-" + CorpBuyInfo_ID2 + ".html\">联系方式</a>";

                }
                if (MemberTypeStatus2 == 3)//铜牌会员
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    // This image path has no leading slash, unlike tiers 4 and 5, so it resolves
                    // against the current page's URL.
                    sb.Append("<tr><td align=\"left\"><img src=\"images/vip_ico_Copper.gif\" /></td></tr>");
                    sb.Append("</table>");
                    MemberTypeStatusTable.Text = sb.ToString();

                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + UserInfo_ID2 + "-" + CorpBuyInfo_ID2 + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";

                }
                if (MemberTypeStatus2 == 4)//银牌会员
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    sb.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Silver.gif\" /></td></tr>");
                    // Tiers 4 and 5 add this certified-icon row under their medal, while tier 3
                    // shows only its medal.
                    sb.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    sb.Append("</table>");
                    MemberTypeStatusTable.Text = sb.ToString();

                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + UserInfo_ID2 + "-" + CorpBuyInfo_ID2 + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (MemberTypeStatus2 == 5)//金牌会员
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    sb.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Gold.gif\" /></td></tr>");
                    sb.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    sb.Append("</table>");
                    MemberTypeStatusTable.Text = sb.ToString();

                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + UserInfo_ID2 + "-" + CorpBuyInfo_ID2 + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
            }
        }
    }
}
