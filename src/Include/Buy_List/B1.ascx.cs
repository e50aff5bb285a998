/*
 * Lists purchase requests filtered by business class, region and member type, all read from the
 * query string of a rewritten bl- URL. On the first load it fills the province, city and
 * member-type dropdowns and reselects the query values. GetPaging then stores the three class IDs
 * in fields and sets the pager's URL pattern, and only after that where() builds the search key
 * used for the record count. Rows are bound by ChangePage through BindData, which reuses where().
 * Changing any dropdown redirects to a new bl- URL at page 1 instead of filtering on postback.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

namespace Web.Include.Buy_List
{
    /// <summary>
    /// 閲囪喘淇℃伅鍒楄〃
    /// </summary>
    public partial class B1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Filled by GetPaging from the query string and read by where() to build the search key.
        /// They stay 0 in any request where GetPaging has not run.
        /// </summary>
        private int BusinessClass1_ID = 0;
        private int BusinessClass2_ID = 0;
        private int BusinessClass3_ID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 鍒濆鍖朿ascadingDropDown鎺т欢鑿滃崟鍒楄〃

                // Errors here are swallowed. Setting SelectedValue to a value that is not in the
                // list throws, so an unknown ID in the query ends this block early and leaves
                // later lists unfilled.
                try
                {
                    GetRegionProvince();
                    // Gives the city list an all-cities entry when no province is chosen. When one
                    // is chosen, GetRegionCity rebinds the list and adds its own all-cities entry
                    // at the top.
                    ddlRegionCity.Items.Insert(0, new ListItem("所有城市", ""));
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        ddlRegionProvince.SelectedValue =  Request.QueryString["RegionProvince_ID"];
                        GetRegionCity(Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]));
                        // The city is restored only when a province is present. If the value is
                        // not among the loaded cities, the throw skips GetMemberTypeStatus for
                        // this request.
                        ddlRegionCity.SelectedValue = Request.QueryString["RegionCity_ID"];
                    }
                    GetMemberTypeStatus();
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                    {
                        ddlMemberTypeStatus.SelectedValue = Request.QueryString["MemberTypeStatus"];
                    }
                }
                catch { }

                #endregion

                #region 璁＄畻鍒嗛〉

                try
                {
                    // GetPaging must run before where(), because where() reads the class fields
                    // that GetPaging sets.
                    GetPaging();

                    Hashtable HashtableWhere = where();
                    string SearchSerialNumber = HashtableWhere["SearchSerialNumber"].ToString();
                    int MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

                    // The member type is passed to the count separately, as well as inside the key
                    // when it is positive.
                    pager.RecordCount = DAL.BuyInfoListSearchRecordCountService.BuyInfoListSearchRecordCount(SearchSerialNumber, MemberTypeStatus);
                }
                catch { }
                #endregion
            }
        }

        /// <summary>
        /// Builds the pager's rewrite pattern. Each filter segment is the literal 0 when its query
        /// parameter is absent, or a %name% placeholder that the pager fills from the current
        /// query; {0} takes the page number. With only BusinessClass1_ID=5 and RegionProvince_ID=8,
        /// the pattern is ~/bl-%BusinessClass1_ID%-0-0-%RegionProvince_ID%-0-0-{0}.html, so page 3
        /// links to /bl-5-0-0-8-0-0-3.html.
        /// </summary>
        private void GetPaging()
        {
            // Side effect that where() relies on: these fields must hold this request's IDs before
            // the search key is built.
            BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

            string _BusinessClass1_ID = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass1_ID"]))
            {
                _BusinessClass1_ID = "%BusinessClass1_ID%";
            }
            string _BusinessClass2_ID = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass2_ID"]))
            {
                _BusinessClass2_ID = "%BusinessClass2_ID%";
            }
            string _BusinessClass3_ID = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass3_ID"]))
            {
                _BusinessClass3_ID = "%BusinessClass3_ID%";
            }

            string _RegionProvince_ID = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
            {
                _RegionProvince_ID = "%RegionProvince_ID%";
            }

            string _RegionCity_ID = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["RegionCity_ID"]))
            {
                _RegionCity_ID = "%RegionCity_ID%";
            }

            string _MemberTypeStatus = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
            {
                _MemberTypeStatus = "%MemberTypeStatus%";
            }

            // The segment order here (three classes, province, city, member type, page) must match
            // the order the redirect handlers below write.
            pager.UrlRewritePattern = "~/bl-" + _BusinessClass1_ID + "-" + _BusinessClass2_ID + "-" + _BusinessClass3_ID + "-" + _RegionProvince_ID + "-" + _RegionCity_ID + "-" + _MemberTypeStatus + "-{0}.html";

        }

        private void GetRegionProvince()
        {
            ddlRegionProvince.DataSource = DAL.RegionProvinceService.GetList_1(219);
            ddlRegionProvince.DataTextField = "Title";
            ddlRegionProvince.DataValueField = "id";
            ddlRegionProvince.DataBind();
            // The all-provinces entry has an empty value and goes first, so it is what an unchosen
            // province posts back.
            ddlRegionProvince.Items.Insert(0, new ListItem("所有省份", ""));
        }

        private void GetRegionCity(int RegionProvince_ID)
        {
            ddlRegionCity.DataSource = DAL.RegionCityService.GetList_1(RegionProvince_ID);
            ddlRegionCity.DataTextField = "Title";
            ddlRegionCity.DataValueField = "id";
            ddlRegionCity.DataBind();
            ddlRegionCity.Items.Insert(0, new ListItem("所有城市", ""));
        }

        private void GetMemberTypeStatus()
        {
            ddlMemberTypeStatus.DataSource = DAL.SystemBigClassService.GetSystemBigClassName("MemberTypeStatus");
            ddlMemberTypeStatus.DataTextField = "Title";
            // Item values come from ValueNum rather than id; that number is what where() appends
            // to the search key.
            ddlMemberTypeStatus.DataValueField = "ValueNum";
            ddlMemberTypeStatus.DataBind();
            ddlMemberTypeStatus.Items.Insert(0, new ListItem("所有会员类型", ""));
        }

        /// <summary>
        /// Redirects to a relative bl- URL holding only the class IDs, the chosen province and page
        /// 1, so any city or member-type filter is dropped. With classes 3, 7 and 9, choosing the
        /// all-provinces entry gives bl-3-7-9--1.html.
        /// </summary>
        protected void ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            int BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

            string url = "bl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + ddlRegionProvince.SelectedValue + "-1.html";
            Response.Redirect(url);
        }

        /// <summary>
        /// Keeps the province as the raw, unconverted query string, appends the chosen city and
        /// page 1, and drops the member type. Province 8 and city 21 give bl-3-7-9-8-21-1.html.
        /// </summary>
        protected void ddlRegionCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            int BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

            string url = "bl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + Request.QueryString["RegionProvince_ID"] + "-" + ddlRegionCity.SelectedValue + "-1.html";
            Response.Redirect(url);
        }

        /// <summary>
        /// Carries over every earlier filter, converted to integers, and adds the chosen member
        /// type as the sixth value, before the page number 1.
        /// </summary>
        protected void ddlMemberTypeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            int BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            int RegionProvince_ID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);

            string url = "bl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + ddlMemberTypeStatus.SelectedValue + "-1.html";
            Response.Redirect(url);
        }

        /// <summary>
        /// 缁戝畾鏁版嵁鍒楄〃
        /// </summary>
        private void BindData()
        {
            // Uses the same where() key that Page_Load used for the record count, together with
            // the pager's current page index and page size.
            DataSet ds = DAL.BuyInfoListSearchService.GetPageSource(this.pager.CurrentPageIndex, this.pager.PageSize, where());

            Rep1.DataSource = ds;
            Rep1.DataBind();
        }
        /// <summary>
        /// 鍒囨崲椤电爜
        /// </summary>
        public void ChangePage(Object src, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// where
        /// </summary>
        private Hashtable where()
        {
            // 鍙傛暟闆嗗悎
            Hashtable HashtableWhere = new Hashtable();

            #region 閲囪喘缂栧彿
            string SearchSerialNumber = string.Empty;


            int RegionProvince_ID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            int MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
            // The key always has the five class and region numbers and gains a sixth only for a
            // positive member type. Classes 3, 7 and 0, province 8, city 0 and member type 2 give
            // 3-7-0-8-0-2; member type 0 gives 3-7-0-8-0.
            SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
            if (MemberTypeStatus > 0)
            {
                SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;
            }
            // Page_Load reads this entry back by name, and BindData passes the whole table to the
            // data layer.
            HashtableWhere.Add("SearchSerialNumber", SearchSerialNumber);
            #endregion

            return HashtableWhere;
        }
        /// <summary>
        /// 璁剧疆姣忎竴鏉¤褰曢」鐨勭粦瀹氭暟鎹?
        /// </summary>

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items have ItemIndex -1 and carry no data row, so they
            // are skipped.
            if (e.Item.ItemIndex < 0)
                return;

            #region 鏍囬
            Literal Title = e.Item.FindControl("Title") as Literal;
            if (Title != null && Title.Text != "")
            {
                // The title is cut by SubString only when GetByteLength reports more than 34, and
                // no marker is added. The brief content below gets ... appended after a cut to
                // 120.
                if (Common.Util.GetByteLength(Title.Text) > 34)
                {
                    Title.Text = Common.Util.SubString(Title.Text, 34);
                }
            }
            #endregion

            #region 姹傝喘璇︽儏
            Literal BriefContent = e.Item.FindControl("BriefContent") as Literal;
            if (BriefContent != null && BriefContent.Text != "")
            {
                if (Common.Util.GetByteLength(BriefContent.Text) > 120)
                {
                    BriefContent.Text = Common.Util.SubString(BriefContent.Text, 120) + "...";
                }
            }
            #endregion

            #region 璇︽儏閾炬帴

            // These three literals are used without null checks, so every item template must
            // contain them or binding the row throws.
            Literal UserInfo_ID = e.Item.FindControl("UserInfo_ID") as Literal;
            Literal CorpBuyInfo_ID = e.Item.FindControl("CorpBuyInfo_ID") as Literal;
            Literal UserName = e.Item.FindControl("UserName") as Literal;
            string _UserName = UserName.Text;
            //璁惧畾琛拌幏涓婚敭
            int _UserInfo_ID = Common.Util.ConvertToInt(UserInfo_ID.Text);
            //閲囪喘涓婚敭
            int _CorpBuyInfo_ID = Common.Util.ConvertToInt(CorpBuyInfo_ID.Text);

            //璇︽儏閾炬帴
            HtmlAnchor url1 = e.Item.FindControl("url1") as HtmlAnchor;
            if (url1 != null)
            {
                // The detail address is /bd-{user id}-{purchase id}.html; user 12 and purchase 345
                // give /bd-12-345.html. The contact links below reuse the same address.
                url1.HRef = "/bd-" + _UserInfo_ID + "-" + _CorpBuyInfo_ID + ".html";
            }
            #endregion

            #region 鎺ㄥ箍闃舵

            Literal MemberTypeStatus = e.Item.FindControl("MemberTypeStatus") as Literal;
            Literal MemberTypeStatusTable = e.Item.FindControl("MemberTypeStatusTable") as Literal;
            Literal MemberTypeStatusContact = e.Item.FindControl("MemberTypeStatusContact") as Literal;

            HtmlGenericControl DivProductStyle = e.Item.FindControl("DivProductStyle") as HtmlGenericControl;

            // DivProductStyle is used only inside this check and without its own null check, so
            // the template must supply it together with the MemberTypeStatus literal.
            if (MemberTypeStatus != null)
            {
                int _MemberTypeStatus = Common.Util.ConvertToInt(MemberTypeStatus.Text);
                // Even item indexes (0, 2, 4 and so on) get bgcolor1 and odd ones get bgcolor2,
                // alternating the row background.
                if (e.Item.ItemIndex % 2 == 0)
                {
                    DivProductStyle.Attributes.Add("class", "plistbox bgcolor1"); //琛岃儗鏅壊1
                }
                else
                {
                    DivProductStyle.Attributes.Add("class", "plistbox bgcolor2"); //琛岃儗鏅壊2
                }
                // Types 1 and 2 get a coloured text label and a text contact link. Types 3 to 5
                // get a badge table and an image contact link, and 4 and 5 also get a certified
                // icon. Any other value leaves both literals as bound.
                if (_MemberTypeStatus == 1)
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:black;\">普通会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + _UserInfo_ID + "-" + _CorpBuyInfo_ID + ".html\">联系方式</a>";
                }
                if (_MemberTypeStatus == 2)
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:Green\">建站会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + _UserInfo_ID + "-" + _CorpBuyInfo_ID + ".html\">联系方式</a>";
                }
                if (_MemberTypeStatus == 3)
                {
                    StringBuilder _sb = new StringBuilder();
                    _sb.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    _sb.Append("<tr><td align=\"left\"><img src=\"images/vip_ico_Copper.gif\" /></td></tr>");
                    _sb.Append("</table>");
                    MemberTypeStatusTable.Text = _sb.ToString();
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + _UserInfo_ID + "-" + _CorpBuyInfo_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (_MemberTypeStatus == 4)
                {
                    StringBuilder _sb = new StringBuilder();
                    _sb.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    _sb.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Silver.gif\" /></td></tr>");
                    _sb.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    _sb.Append("</table>");
                    MemberTypeStatusTable.Text = _sb.ToString();
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + _UserInfo_ID + "-" + _CorpBuyInfo_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (_MemberTypeStatus == 5)
                {
                    StringBuilder _sb = new StringBuilder();
                    _sb.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    _sb.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Gold.gif\" /></td></tr>");
                    _sb.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    _sb.Append("</table>");
                    MemberTypeStatusTable.Text = _sb.ToString();
                    MemberTypeStatusContact.Text = "<a href=\"/bd-" + _UserInfo_ID + "-" + _CorpBuyInfo_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
            }
            #endregion


        }


    }
}
