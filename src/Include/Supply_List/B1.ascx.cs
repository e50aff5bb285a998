/*
 * Drives a filtered, paged product listing from query string values. On the first request
 * Page_Load sets the pager's URL-rewrite pattern, gets the record count under a serial key built
 * by where(), and fills the province, city and member-level drop-downs, reselecting the query's
 * values. Rows are bound only through ChangePage, which calls BindData to fetch the pager's
 * current page with the same where() key. Drop-down handlers redirect to a new sl- URL instead of
 * rebinding, so each filter change arrives as a fresh GET. Rep1_ItemDataBound trims text, styles
 * rows, and builds badges and links per member level.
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

namespace Web.Include.Supply_List
{
    public class B1 : System.Web.UI.UserControl
    {
        protected DropDownList ddlRegionProvince;
        protected DropDownList ddlRegionCity;
        protected DropDownList ddlMemberTypeStatus;
        protected Repeater Rep1;
        protected Wuqi.Webdiyer.AspNetPager pager;

        /// <summary>
        /// Request-scoped filter IDs, overwritten from the query string by GetPaging and again by
        /// where(), which also swaps class 1 and 2 for the parents it looks up.
        /// </summary>
        private int BusinessClass1_ID = 0;
        private int BusinessClass2_ID = 0;
        private int BusinessClass3_ID = 0;
        private int RegionProvince_ID = 0;
        private int RegionCity_ID = 0;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // Runs first so the pager has the URL pattern it uses for every page link.
                GetPaging();

                #region　信息总数

                try
                {
                    // If a category lookup or the count call throws, the empty catch leaves
                    // pager.RecordCount at its default.
                    Hashtable ht = where();
                    string SerialNumber = ht["SearchSerialNumber"].ToString();
                    // The member level goes into the serial key when above zero, and is also
                    // passed separately to the count service.
                    int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
                    int RecordCount = DAL.ProductListSearchRecordCountService.ProductListSearchRecordCount(SerialNumber, MemberTypeStatus);
                    if (RecordCount < 0)
                    {
                        RecordCount = 0;
                    }
                    pager.RecordCount = RecordCount;
                }
                catch
                {
                }
                #endregion

                try
                {
                    #region 地区信息

                    GetRegionProvince();//获取地区－省市
                    // The city list starts with only this placeholder; when a province is given,
                    // GetRegionCity binds that province's cities and inserts its own placeholder.
                    ddlRegionCity.Items.Insert(0, new ListItem("所有城市", ""));
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        // Setting SelectedValue to a value missing from the list throws
                        // ArgumentOutOfRangeException, which lands in the catch below and also
                        // skips the member-level drop-down.
                        ddlRegionProvince.SelectedValue = Request.QueryString["RegionProvince_ID"];
                        GetRegionCity(Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]));//获取地区－城市
                        ddlRegionCity.SelectedValue = Request.QueryString["RegionCity_ID"];
                    }
                    #endregion

                    #region 会员类型
                    GetMemberTypeStatus();
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                    {
                        ddlMemberTypeStatus.SelectedValue = Request.QueryString["MemberTypeStatus"];
                    }
                    #endregion
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Each filter key present in the query string becomes a %Key% token, which AspNetPager
        /// fills from the query string, and each absent key becomes 0; {0} takes the page number.
        /// Example: BusinessClass2_ID=7 and RegionProvince_ID=5 give
        /// ~/sl-0-%BusinessClass2_ID%-0-%RegionProvince_ID%-0-0-{0}.html, so page 3 links to
        /// sl-0-7-0-5-0-0-3.html under the application root.
        /// </summary>
        private void GetPaging()
        {
            #region 生成静态分页路径
            #region 获取URL传递的值
            // Only refreshes the fields; the pattern below checks raw key presence, so parent IDs
            // resolved by where() never appear in paging links.
            BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            #endregion

            #region 配置分页路径
            string BC1 = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass1_ID"]))
            {
                BC1 = "%BusinessClass1_ID%";
            }

            string BC2 = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass2_ID"]))
            {
                BC2 = "%BusinessClass2_ID%";
            }

            string BC3 = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass3_ID"]))
            {
                BC3 = "%BusinessClass3_ID%";
            }

            // These locals hide the fields of the same name, which stay untouched here.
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

            // Segment order is class 1, class 2, class 3, province, city, member level, page; the
            // redirect handlers below build shorter forms with the same sl- prefix.
            pager.UrlRewritePattern = @"~/sl-" + BC1 + "-" + BC2 + "-" + BC3 + "-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + MemberTypeStatus + "-{0}.html";
            #endregion

            #endregion
        }

        #region 地区

        /// <summary>
        /// 获取省份
        /// </summary>
        private void GetRegionProvince()
        {
            // Binds province titles as text and ids as values, then puts an empty-valued
            // placeholder first so choosing it gives an empty query value.
            ddlRegionProvince.DataSource = DAL.RegionProvinceService.GetList_1(219);//中国
            ddlRegionProvince.DataTextField = "Title";
            ddlRegionProvince.DataValueField = "id";
            ddlRegionProvince.DataBind();
            ddlRegionProvince.Items.Insert(0, new ListItem("所有省份", ""));
        }

        /// <summary>
        /// 获取城市
        /// </summary>
        /// <param name="RegionProvince_ID"></param>
        private void GetRegionCity(int RegionProvince_ID)
        {
            // Same binding pattern for the given province's cities, again with an empty-valued
            // placeholder at index 0.
            ddlRegionCity.DataSource = DAL.RegionCityService.GetList_1(RegionProvince_ID);
            ddlRegionCity.DataTextField = "Title";
            ddlRegionCity.DataValueField = "id";
            ddlRegionCity.DataBind();
            ddlRegionCity.Items.Insert(0, new ListItem("所有城市", ""));
        }

        /// <summary>
        /// 地区-省份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redirects to sl-{c1}-{c2}-{c3}-{province}-1.html, five segments that drop city and
            // member level; class IDs come from the raw query, not resolved parents. Example:
            // classes 3, 7, 12 and province 5 give sl-3-7-12-5-1.html, while the placeholder gives
            // sl-3-7-12--1.html.
            int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

            string url = "sl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID
                + "-" + ddlRegionProvince.SelectedValue + "-1.html";
            Response.Redirect(url);
        }

        /// <summary>
        /// 地区-城市
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlRegionCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the province segment as the raw query string, so a missing province leaves an
            // empty segment; the selected city follows, and member level is dropped.
            int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            string url = "sl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID
                + "-" + Request.QueryString["RegionProvince_ID"] + "-" + ddlRegionCity.SelectedValue + "-1.html";
            Response.Redirect(url);
        }

        #endregion

        #region 会员类型
        /// <summary>
        /// Fills the member-level list from the system lookup group named MemberTypeStatus, with
        /// Title as text and ValueNum as value, plus an empty-valued placeholder.
        /// </summary>
        private void GetMemberTypeStatus()
        {
            ddlMemberTypeStatus.DataSource = DAL.SystemBigClassService.GetSystemBigClassName("MemberTypeStatus");
            ddlMemberTypeStatus.DataTextField = "Title";
            ddlMemberTypeStatus.DataValueField = "ValueNum";
            ddlMemberTypeStatus.DataBind();
            ddlMemberTypeStatus.Items.Insert(0, new ListItem("所有会员级别", ""));
        }

        /// <summary>
        /// 会员类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ddlMemberTypeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the full seven-segment URL with the selected member level before page 1;
            // choosing the placeholder leaves an empty level segment, e.g. sl-3-7-12-5-9--1.html
            // for province 5 and city 9.
            int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            string url = "sl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID
                + "-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + ddlMemberTypeStatus.SelectedValue + "-" + "1.html";
            Response.Redirect(url);
        }

        #endregion

        #region 加载数据

        private void BindData()
        {
            // Fetches one page using the pager's current index and size; where() re-reads the
            // query string and repeats its category lookups on each call.
            DataSet ds = DAL.ProductListSearchService.GetPageSource(pager.CurrentPageIndex, pager.PageSize, where());
            Rep1.DataSource = ds;
            Rep1.DataBind();
        }

        /// <summary>
        /// 加载当前页数据
        /// </summary>
        /// <param name="src"></param>
        /// <param name="e"></param>
        public void ChangePage(Object src, EventArgs e)
        {
            // The only caller of BindData here; Page_Load never calls it, so Rep1 stays empty
            // unless this handler is raised.
            BindData();
        }

        /// <summary>
        /// 搜索条件
        /// </summary>
        /// <returns></returns>
        private Hashtable where()
        {
            // The table holds only the SearchSerialNumber key; Page_Load reads that key and
            // BindData hands the whole table to GetPageSource.
            Hashtable paramHt = new Hashtable();

            #region 获取URL传递的值

            string SearchSerialNumber = string.Empty;
            BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
            Model.BusinessClass2 BusinessClass2_Model;
            Model.BusinessClass3 BusinessClass3_Model;

            // With class 2 given, only class 1 is looked up; otherwise a class 3 supplies class 2
            // and then class 1. If both are given, class 2 wins.
            if (BusinessClass2_ID > 0)
            {
                BusinessClass2_Model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                BusinessClass1_ID = BusinessClass2_Model.BusinessClass1_ID;
            }
            else if (BusinessClass3_ID > 0)
            {
                BusinessClass3_Model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                BusinessClass2_Model = DAL.BusinessClass2Service.Get_9(BusinessClass3_Model.BusinessClass2_ID, "BusinessClass1_ID");
                BusinessClass1_ID = BusinessClass2_Model.BusinessClass1_ID;
                BusinessClass2_ID = BusinessClass3_Model.BusinessClass2_ID;
            }
            // Example: class 3 = 12 with parents 7 and 3, province 5 and city 9 give 3-7-12-5-9;
            // member level 4 appends -4, and a level not above zero appends nothing.
            SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-"
                + RegionProvince_ID + "-" + RegionCity_ID;

            if (MemberTypeStatus > 0)
            {
                SearchSerialNumber += "-" + MemberTypeStatus;
            }

            #endregion

            paramHt.Add("SearchSerialNumber", SearchSerialNumber);

            return paramHt;
        }
        #endregion

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemIndex < 0)//是头或尾，退出
            {
                return;
            }

            #region 标题截取

            Literal ltlTitle = e.Item.FindControl("Title") as Literal;
            if (ltlTitle != null && ltlTitle.Text != "")
            {
                // Text is changed only when Util.GetByteLength exceeds the limit, then cut by
                // Util.SubString to that same limit: 36 for titles, 32 for company names and 100
                // for briefs.
                if (Util.GetByteLength(ltlTitle.Text) > 36)
                {
                    ltlTitle.Text = Util.SubString(ltlTitle.Text, 36);
                }
            }
            #endregion

            #region 公司名称截取

            Literal ltlCorpname = e.Item.FindControl("Corpname") as Literal;
            if (ltlCorpname != null && ltlCorpname.Text != "")
            {
                if (Util.GetByteLength(ltlCorpname.Text) > 32)
                {
                    ltlCorpname.Text = Util.SubString(ltlCorpname.Text, 32);
                }
            }
            #endregion

            #region 简介截取

            Literal ltlBriefContent = e.Item.FindControl("BriefContent") as Literal;
            if (ltlBriefContent != null && ltlBriefContent.Text != "")
            {
                if (Util.GetByteLength(ltlBriefContent.Text) > 100)
                {
                    ltlBriefContent.Text = Util.SubString(ltlBriefContent.Text, 100);
                }
            }
            #endregion

            #region 路径链接、

            Literal ltlUserInfo_ID = e.Item.FindControl("UserInfo_ID") as Literal;
            Literal ltlCorpProduct_ID = e.Item.FindControl("CorpProduct_ID") as Literal;
            Literal ltlUserName = e.Item.FindControl("UserName") as Literal;
            // These three literals are read without null checks, so each item template must
            // contain them; their values feed every detail, contact and shop link below.
            string tmpUserName = ltlUserName.Text;
            int UserInfo_ID = Util.ConvertToInt(ltlUserInfo_ID.Text);
            int CorpProduct_ID = Util.ConvertToInt(ltlCorpProduct_ID.Text);
            #endregion
            #region 会员标志
            Literal ltlDomainName = e.Item.FindControl("DomainName") as Literal;
            Literal ltlMemberTypeStatus = e.Item.FindControl("MemberTypeStatus") as Literal;
            Literal ltlMemberTypeStatusTable = e.Item.FindControl("MemberTypeStatusTable") as Literal;
            Literal ltlMemberTypeStatusContact = e.Item.FindControl("MemberTypeStatusContact") as Literal;
            HtmlTableCell ExpandView = e.Item.FindControl("ExpandView") as HtmlTableCell;
            HtmlGenericControl divProductStyle = e.Item.FindControl("DivProductStyle") as HtmlGenericControl;

            // ExpandView starts hidden and is shown only for member levels above 2; without a
            // MemberTypeStatus literal it stays hidden and the row gets no class.
            ExpandView.Visible = false;
            if (ltlMemberTypeStatus != null)
            {
                int MemberTypeStatus = Util.ConvertToInt(ltlMemberTypeStatus.Text);
                if (MemberTypeStatus > 2)
                {
                    ExpandView.Visible = true;
                    // Row style alternates by item index parity, bgcolor1 for even and bgcolor2
                    // for odd, with adbgcolor added above level 2; e.g. item 3 at level 4 gets
                    // plistbox bgcolor2 adbgcolor.
                    if (e.Item.ItemIndex % 2 == 0)
                    {
                        divProductStyle.Attributes.Add("class", "plistbox bgcolor1 adbgcolor");
                    }
                    else
                    {
                        divProductStyle.Attributes.Add("class", "plistbox bgcolor2 adbgcolor");
                    }
                }
                else
                {
                    ExpandView.Visible = false;
                    if (e.Item.ItemIndex % 2 == 0)
                    {
                        divProductStyle.Attributes.Add("class", "plistbox bgcolor1");
                    }
                    else
                    {
                        divProductStyle.Attributes.Add("class", "plistbox bgcolor2");
                    }
                }

                // Levels 1 and 2 get coloured text labels and a text contact link; 3 gets a copper
                // icon, 4 silver and 5 gold, the last two with a certified icon, and all three get
                // an image contact link. Levels outside 1 to 5 leave both literals as bound. Each
                // contact link points to /sd-{UserInfo_ID}-{CorpProduct_ID}.html.
                if (MemberTypeStatus == 1)
                {
                    ltlMemberTypeStatusTable.Text = "<font style=\"color:black\">普通会员</font>";
                    ltlMemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\">联式方式</a>";

                }

                if (MemberTypeStatus == 2)
                {
                    ltlMemberTypeStatusTable.Text = "<font style=\"color:Green\">建站会员</font>";
                    ltlMemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\">联式方式</a>";

                }

                if (MemberTypeStatus == 3)
                {
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                    strBuilder.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    strBuilder.Append("<tr><td align=\"left\"><img src=\"images/vip_ico_Copper.gif\" /></td></tr>");
                    strBuilder.Append("</table>");
                    ltlMemberTypeStatusTable.Text = strBuilder.ToString();

                    ltlMemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";

                }

                if (MemberTypeStatus == 4)
                {
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                    strBuilder.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    strBuilder.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Silver.gif\" /></td></tr>");
                    strBuilder.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    strBuilder.Append("</table>");
                    ltlMemberTypeStatusTable.Text = strBuilder.ToString();
                    ltlMemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";

                }
                if (MemberTypeStatus == 5)
                {
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                    strBuilder.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    strBuilder.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Gold.gif\" /></td></tr>");
                    strBuilder.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    strBuilder.Append("</table>");
                    ltlMemberTypeStatusTable.Text = strBuilder.ToString();
                    ltlMemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
            }
            #endregion
            #region url1

            if (ltlMemberTypeStatus != null)
            {
                int MemberTypeStatus = Util.ConvertToInt(ltlMemberTypeStatus.Text);

                if (MemberTypeStatus == 1)//普通会员
                {
                    HtmlAnchor a1 = e.Item.FindControl("url1") as HtmlAnchor;
                    if (a1 != null)
                    {
                        a1.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }

                    HtmlAnchor a2 = e.Item.FindControl("url2") as HtmlAnchor;
                    if (a2 != null)
                    {
                        a2.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }

                    HtmlAnchor a3 = e.Item.FindControl("url3") as HtmlAnchor;
                    if (a3 != null)
                    {
                        a3.HRef = "http://" + tmpUserName + ".shop.example";
                    }
                }
                else if (MemberTypeStatus > 1)
                {
                    HtmlAnchor a1 = e.Item.FindControl("url1") as HtmlAnchor;
                    if (a1 != null)
                    {
                        a1.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }

                    HtmlAnchor a2 = e.Item.FindControl("url2") as HtmlAnchor;
                    if (a2 != null)
                    {
                        a2.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }

                    if (!string.IsNullOrEmpty(ltlDomainName.Text))
                    {

                        string DomainUrl = "http://www." + ltlDomainName.Text;
                        HtmlAnchor a3 = e.Item.FindControl("url3") as HtmlAnchor;
                        if (a3 != null)
                        {
                            a3.HRef = DomainUrl;
                        }
                    }
                }
            }
            #endregion
        }
    }
}
