/*
 * Drives a company keyword search listing with province, city and member-type filters taken from
 * the query string. On first load, Page_Load binds the three filter dropdowns and looks up the
 * keyword record for the decoded Title. It then raises that record's search count, builds the
 * pager's rewritten page URLs and sets the pager's record count from the serial number that
 * where() composes. Rows are bound only by BindData, reached through the pager's ChangePage event.
 * Each bound row is then shortened and styled by member type in Rep1_ItemDataBound. Filter changes
 * do not rebind in place; they redirect to a new cs-….html address.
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

using DAL;
using Common;
using Model;
using Wuqi.Webdiyer;
using System.Text;

namespace Web.Include.Company_Search
{
    public partial class B1 : System.Web.UI.UserControl
    {
        #region 属性
        /// <summary>
        /// Keyword record ID found for the current Title. It stays 0 until the first-load branch of
        /// Page_Load sets it, and where() puts it first in the search serial number, so any request
        /// that skips that branch builds serial numbers starting with 0.
        /// </summary>
        private int CorpInfoKeyWords_ID = 0;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing or empty title ends loading early, so the dropdowns stay unbound and
                // the pager keeps its defaults.
                string Title = Util.ChineseUrlDecode(Request.QueryString["Title"]);
                if (string.IsNullOrEmpty(Title))
                    return;
                // Binding errors are swallowed here so the keyword lookup and pager setup below
                // still run; setting SelectedValue to a value missing from a bound list is one way
                // to throw.
                try
                {
                    GetRegionProvince();
                    //  市
                    this.ddlRegionCity.Items.Insert(0, new ListItem("市", ""));

                    //  区域条件
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        // The selected province must be one of the IDs just bound, otherwise the
                        // SelectedValue assignment fails.
                        ddlRegionProvince.SelectedValue = Request.QueryString["RegionProvince_ID"];
                        // The city list is loaded for the chosen province before the city value is
                        // set, so the query's RegionCity_ID can be matched against those cities.
                        GetRegionCity(Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]));
                        ddlRegionCity.SelectedValue = Request.QueryString["RegionCity_ID"];
                    }

                    //  会员类型状态
                    GetMemberTypeStatus();
                    // The member-type list is bound first, so this query value can be selected
                    // from its ValueNum entries.
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                        ddlMemberTypeStatus.SelectedValue = Request.QueryString["MemberTypeStatus"];

                }
                catch
                {

                }
                // Only the id and SearchCount columns are fetched. A non-positive ID skips the URL
                // pattern, the count update and the record count below.
                CorpInfoKeyWords corpinfoKeyWords = CorpInfoKeyWordsService.Get_8(Title, "id,SearchCount");
                CorpInfoKeyWords_ID = corpinfoKeyWords.ID;
                if (CorpInfoKeyWords_ID > 0)
                {
                    // 将页数改变为自还的Url
                    string UrlRegionProvince_ID = "0";
                    // Each filter becomes either the literal 0 or a %Name% token naming its query
                    // key, so pager links carry the active filters forward and show 0 for absent
                    // ones.
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                        UrlRegionProvince_ID = "%RegionProvince_ID%";
                    string UrlRegionCity_ID = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionCity_ID"]))
                        UrlRegionCity_ID = "%RegionCity_ID%";
                    string UrlMemberTypeStatus = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                        UrlMemberTypeStatus = "%MemberTypeStatus%";
                    string UrlTitle = "0";
                    if (!string.IsNullOrEmpty(Request.QueryString["Title"]))
                        UrlTitle = "%Title%";
                    // The pattern follows the same cs-province-city-member-page-title.html order
                    // the dropdown handlers redirect to, with {0} as the page slot. With only a
                    // province and a title the pattern is
                    // ~/cs-%RegionProvince_ID%-0-0-{0}-%Title%.html.
                    pager.UrlRewritePattern = @"~/cs-" + UrlRegionProvince_ID + "-" + UrlRegionCity_ID + "-" + UrlMemberTypeStatus + "-{0}-" + UrlTitle + ".html";

                    //  更新关键词搜索状态以及次数
                    try
                    {
                        // The stored count is read above, raised by one and written back. A
                        // failure here is ignored, so the listing still loads.
                        int SearchCount = corpinfoKeyWords.SearchCount + 1;
                        CorpInfoKeyWordsService.Modify(SearchCount, corpinfoKeyWords.ID);
                    }
                    catch
                    {
                    }
                    // The record count is looked up by the same serial number BindData pages with,
                    // plus the member type as a separate argument.
                    Hashtable ht = where();
                    string SearchSerialNumber = ht["SearchSerialNumber"].ToString();
                    int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);                
                    pager.RecordCount = CorpInfoKeyWordsSearchRecordCountService.CorpInfoKeyWordsSearchRecordCount(SearchSerialNumber,MemberTypeStatus);
                }
            }
        }

        /// <summary>
        /// 绑定省份
        /// </summary>
        private void GetRegionProvince()
        {
            // The list text comes from Title and the value from id. The inserted first item has an
            // empty value, which the handlers and Page_Load treat as no province filter.
            this.ddlRegionProvince.DataSource = RegionProvinceService.GetList_1(219);
            this.ddlRegionProvince.DataTextField = "Title";
            this.ddlRegionProvince.DataValueField = "id";
            this.ddlRegionProvince.DataBind();
            this.ddlRegionProvince.Items.Insert(0, new ListItem("所有省份", ""));
        }

        /// <summary>
        /// 绑定城市
        /// </summary>
        /// <param name="RegionProvince_ID"></param>
        private void GetRegionCity(int RegionProvince_ID)
        {
            // Rebinding replaces the city items for the given province, and the empty-valued
            // "所有城市" entry is put back in front.
            this.ddlRegionCity.DataSource = RegionCityService.GetList_1(RegionProvince_ID);
            this.ddlRegionCity.DataTextField = "Title";
            this.ddlRegionCity.DataValueField = "id";
            this.ddlRegionCity.DataBind();
            this.ddlRegionCity.Items.Insert(0, new ListItem("所有城市", ""));
        }

        /// <summary>
        /// 绑定会员类型状态
        /// </summary>
        private void GetMemberTypeStatus()
        {
            // Values come from ValueNum rather than an id, so the selected value is the
            // member-type number that the URL and Rep1_ItemDataBound compare against.
            this.ddlMemberTypeStatus.DataSource = SystemBigClassService.GetSystemBigClassName("MemberTypeStatus");
            this.ddlMemberTypeStatus.DataTextField = "Title";
            this.ddlMemberTypeStatus.DataValueField = "ValueNum";
            this.ddlMemberTypeStatus.DataBind();
            this.ddlMemberTypeStatus.Items.Insert(0, new ListItem("所有会员类型", ""));
        }

        protected void ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new province resets city and member type to 0 and the page to 1; Title is passed
            // on from the raw query string without decoding. For example, province 5 with Title
            // abc gives cs-5-0-0-1-abc.html.
            string Url = "cs-" + ddlRegionProvince.SelectedValue + "-0-0-1-" + Request.QueryString["Title"] + ".html";
            Response.Redirect(Url);
        }

        protected void ddlRegionCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The province is kept from the current query string, the new city is inserted, member
            // type is reset to 0 and the page to 1.
            string Url = "cs-" + Request.QueryString["RegionProvince_ID"] + "-" + ddlRegionCity.SelectedValue + "-0-1-" + Request.QueryString["Title"] + ".html";
            Response.Redirect(Url);
        }

        protected void ddlMemberTypeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both region IDs are kept as integers from the query string, and only the member type
            // and page (reset to 1) change in the redirect URL.
            int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            string Url = "cs-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + ddlMemberTypeStatus.SelectedValue + "-1-" + Request.QueryString["Title"] + ".html";
            Response.Redirect(Url);
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // The pager's current page index and page size, with the where() conditions, select
            // one page of rows for Rep1.
            DataSet ds = CorpInfoKeyWordsSearchService.GetPageSource2(pager.CurrentPageIndex, pager.PageSize, where());
            Rep1.DataSource = ds;
            Rep1.DataBind();
        }

        /// <summary>
        /// 分页样式自带事件 
        /// </summary>
        /// <param name="src"></param>
        /// <param name="e"></param>
        public void ChangePage(object src, EventArgs e)
        {
            // This pager event handler is the only place that binds the result rows.
            BindData();
        }
        /// <summary>
        /// 搜索条件
        /// </summary>
        /// <returns></returns>
        private Hashtable where()
        {
            Hashtable ht = new Hashtable();
            string SearchSerialNumber = string.Empty;
            int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

            // The serial number is keyword-province-city, with the member type appended only when
            // it is positive. Keyword 12 with no filters gives 12-0-0; adding province 3 and
            // member type 4 gives 12-3-0-4.
            SearchSerialNumber = CorpInfoKeyWords_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
            if (MemberTypeStatus > 0)
                SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;

            ht.Add("SearchSerialNumber", SearchSerialNumber);
            return ht;
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header and footer items have ItemIndex -1 and carry no row data, so they are
            // skipped.
            if (e.Item.ItemIndex < 0)
                return;
            Literal Corpname = e.Item.FindControl("Corpname") as Literal;
            if (Corpname != null && Corpname.Text != "")
            {
                // Names longer than 50 as measured by Util.GetByteLength are shortened with
                // Util.SubString to 50; the brief content below uses the same rule with 100.
                if (Util.GetByteLength(Corpname.Text) > 50)
                {
                    Corpname.Text = Util.SubString(Corpname.Text, 50);
                }
            }
            Literal BriefContent = e.Item.FindControl("BriefContent") as Literal;
            if (BriefContent != null && BriefContent.Text != "")
            {
                if (Util.GetByteLength(BriefContent.Text) > 100)
                {
                    BriefContent.Text = Util.SubString(BriefContent.Text, 100);
                }
            }

            // The row's user name is the host part of the default site address built further down.
            Literal UserName = e.Item.FindControl("UserName") as Literal;
            string Username = UserName.Text;
            Literal DomainName = e.Item.FindControl("DomainName") as Literal;

            

            Literal MemberTypeStatus = e.Item.FindControl("MemberTypeStatus") as Literal;
            Literal MemberTypeStatusTable = e.Item.FindControl("MemberTypeStatusTable") as Literal;
            Literal MemberTypeStatusContact = e.Item.FindControl("MemberTypeStatusContact") as Literal;

            System.Web.UI.HtmlControls.HtmlGenericControl DivProductStyle = e.Item.FindControl("DivProductStyle") as System.Web.UI.HtmlControls.HtmlGenericControl;
            // Rows without a MemberTypeStatus literal get no styling, site link or badge.
            if (MemberTypeStatus != null)
            {
                int MemberTypeStatus_ID = Util.ConvertToInt(MemberTypeStatus.Text);
                // Rows alternate bgcolor1 and bgcolor2 by even or odd index, and statuses above 2
                // also get adbgcolor. Row index 0 with status 4 gets "plistbox bgcolor1
                // adbgcolor"; row index 1 with status 2 gets "plistbox bgcolor2".
                if (MemberTypeStatus_ID > 2)
                {
                    if (e.Item.ItemIndex % 2 == 0)
                    {
                        DivProductStyle.Attributes.Add("class", "plistbox bgcolor1 adbgcolor");
                    }
                    else
                    {
                        DivProductStyle.Attributes.Add("class", "plistbox bgcolor2 adbgcolor");
                    }
                }
                else
                {
                    if (e.Item.ItemIndex % 2 == 0)
                    {
                        DivProductStyle.Attributes.Add("class", "plistbox bgcolor1");
                    }
                    else
                    {
                        DivProductStyle.Attributes.Add("class", "plistbox bgcolor2");
                    }
                }
                HtmlAnchor url1 = e.Item.FindControl("url1") as HtmlAnchor;
                Literal WebSite = e.Item.FindControl("WebSite") as Literal;
                string site = "http://" + Username + ".portal.example";
                StringBuilder str;
                if (MemberTypeStatus != null)
                {
                        if (MemberTypeStatus_ID == 1)
                        {
                            url1.HRef = site;
                            WebSite.Text = "<a href=\"" + site + "\" target=\"_blank\">" + site + "</a>";
                        }
                        else if (MemberTypeStatus_ID > 1)
                        {
                            if (!string.IsNullOrEmpty(DomainName.Text))
                                site = "http://www." + DomainName.Text;
                            url1.HRef = site;
                            WebSite.Text = "<a href=\"" + site + "\" target=\"_blank\">" + site + "</a>";
                        }

                }
                // The badge and contact link are chosen by status: 1 and 2 get text labels, 3 a
                // copper image, 4 silver plus certified, and 5 gold plus certified. Any other
                // value leaves both literals as bound.
                if (MemberTypeStatus_ID == 1)
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:black;\">普通会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"" + site + "\" target=\"_blank\">联系方式</a>";
                }
                else
                {
                    if (MemberTypeStatus_ID == 2)
                    {
                        MemberTypeStatusTable.Text = "<font style=\"color:Green\">建站会员</font>";
                        MemberTypeStatusContact.Text = "<a href=\"" + site + "\" target=\"_blank\">联系方式</a>";
                    }
                    if (MemberTypeStatus_ID == 3)
                    {
                        str = new StringBuilder();
                        str.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                        str.Append("<tr><td align=\"left\"><img src=\"images/vip_ico_Copper.gif\" /></td></tr>");
                        str.Append("</table>");

                        MemberTypeStatusTable.Text = str.ToString();
                        MemberTypeStatusContact.Text = "<a href=\"" + site + "\" target=\"_blank\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                    }
                    if (MemberTypeStatus_ID == 4)
                    {
                        str = new StringBuilder();
                        str.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                        str.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Silver.gif\" /></td></tr>");
                        str.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                        str.Append("</table>");

                        MemberTypeStatusTable.Text = str.ToString();
                        MemberTypeStatusContact.Text = "<a href=\"" + site + "\" target=\"_blank\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                    }
                    if (MemberTypeStatus_ID == 5)
                    {
                        str = new StringBuilder();
                        str.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                        str.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Gold.gif\" /></td></tr>");
                        str.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                        str.Append("</table>");

                        MemberTypeStatusTable.Text = str.ToString();
                        MemberTypeStatusContact.Text = "<a href=\"" + site + "\" target=\"_blank\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                    }
                }

            }
        }
}
}
