/*
 * Shows product search results for a keyword taken from the Title query value. On first load it
 * fills the province, city and member-level filters and preselects them from the query string. It
 * then looks up the keyword record, adds one to its search count, and gives the pager a rewrite
 * pattern plus a total from a stored count. ProductKeyWords_ID is the shared state: Page_Load sets
 * it, and where() and BindData read it, so listing only happens once Page_Load has set it in the
 * same request. Changing a filter redirects to a rewritten ss- URL that carries province, city,
 * level, page and title, with the page reset to 1. The item handler shortens text and builds
 * member-level badges and links.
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
using Common;
using DAL;
using Wuqi.Webdiyer;


namespace Web.Include.Supply_Search
{
    public class B1 : System.Web.UI.UserControl
    {
        protected DropDownList ddlRegionProvince;
        protected DropDownList ddlRegionCity;
        protected DropDownList ddlMemberTypeStatus;
        protected Repeater Rep1;
        protected AspNetPager pager;

        /// <summary>
        /// This stays 0 on postbacks and when the keyword is unknown, which turns BindData into a
        /// no-op and gives where() a key starting with "0-".
        /// </summary>
        private int ProductKeyWords_ID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string Title = Util.ChineseUrlDecode(Request.QueryString["Title"]);
                // With no usable title, nothing is bound, counted or paged.
                if (string.IsNullOrEmpty(Title))
                {
                }
                else
                {
                    //省，市，会员级别
                    GetRegionProvince();
                    // On its own this leaves the city list as a single placeholder when no
                    // province is chosen. GetRegionCity rebinds the list, which replaces this item
                    // with its own placeholder, so only one placeholder remains.
                    ddlRegionCity.Items.Insert(0, new ListItem("市", ""));
                    if (!string.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        // The query value must match an item's value in the bound list.
                        // DropDownList throws when SelectedValue is set to a value it does not
                        // hold.
                        ddlRegionProvince.SelectedValue = Request.QueryString["RegionProvince_ID"];
                        GetRegionCity(Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]));
                        ddlRegionCity.SelectedValue = Request.QueryString["RegionCity_ID"];
                    }
                    GetMemberTypeStatus();
                    if (!string.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                    {
                        ddlMemberTypeStatus.SelectedValue = Request.QueryString["MemberTypeStatus"];
                    }
                    //搜索关键词统计
                    Model.ProductKeyWords model = DAL.ProductKeyWordsService.Get_8(Title, "id,SearchCount");
                    ProductKeyWords_ID = model.ID;
                    // A positive id gates the URL pattern, the count update and the pager total.
                    // Otherwise the pager keeps its defaults.
                    if (ProductKeyWords_ID > 0)
                    {
                        //分页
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
                        string UrlTitle = "0";
                        if (!string.IsNullOrEmpty(Request.QueryString["Title"]))
                        {
                            UrlTitle = "%Title%";
                        }
                        pager.UrlRewritePattern = "~/ss-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + MemberTypeStatus + "-{0}-" + UrlTitle + ".html";
                        //更新搜索统计数量
                        int SearchCount = 0;
                        try
                        {
                            // A failed count update is swallowed, so the search still shows its
                            // results.
                            SearchCount = model.SearchCount + 1;
                            ProductKeyWordsService.Modify(SearchCount, model.ID);
                        }
                        catch { }
                        //获得搜索记录
                        Hashtable ht = where();
                        string SearchSerialNumber = ht["SearchSerialNumber"].ToString();
                        int MemberTypeStatus1 = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

                        // The total comes from the stored count under where()'s key, with the
                        // level also passed on its own. This sets the page count the pager shows.
                        pager.RecordCount = ProductKeyWordsSearchRecordCountService.ProductKeyWordsSearchRecordCount(SearchSerialNumber, MemberTypeStatus1);

                        //结束
                    }

                }

            }
        }
        #region 筛选 关键词
        //省
        private void GetRegionProvince()
        {
            // Binding replaces the list items, so the empty-valued placeholder is inserted at
            // index 0 afterwards.
            ddlRegionProvince.DataSource = DAL.RegionProvinceService.GetList_1(219);
            ddlRegionProvince.DataTextField = "Title";
            ddlRegionProvince.DataValueField = "id";
            ddlRegionProvince.DataBind();
            ddlRegionProvince.Items.Insert(0, new ListItem("省", ""));
        }
        //市
        private void GetRegionCity(int RegionProvince_ID)
        {
            ddlRegionCity.DataSource = DAL.RegionCityService.GetList_1(RegionProvince_ID);
            ddlRegionCity.DataTextField = "Title";
            ddlRegionCity.DataValueField = "id";
            ddlRegionCity.DataBind();
            ddlRegionCity.Items.Insert(0, new ListItem("市", ""));
        }
        //会员级别
        private void GetMemberTypeStatus()
        {
            ddlMemberTypeStatus.DataSource = DAL.SystemBigClassService.GetSystemBigClassName("MemberTypeStatus");
            ddlMemberTypeStatus.DataTextField = "Title";
            ddlMemberTypeStatus.DataValueField = "ValueNum";
            ddlMemberTypeStatus.DataBind();
            ddlMemberTypeStatus.Items.Insert(0, new ListItem("会员级别", ""));
        }

        protected void ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pager pattern's full form: the selected province, no city or member tier, page 1,
            // then the raw Title, so a keyword that begins with digits and a dash stays whole.
            string url = "ss-" + ddlRegionProvince.SelectedValue + "-0-0-1-" + Request.QueryString["Title"] + ".html";
            Response.Redirect(url);
        }
        protected void ddlRegionCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the current province from the query string, drops the member tier (0) and resets
            // to page 1 when the city changes.
            string url = "ss-" + Request.QueryString["RegionProvince_ID"] + "-" + ddlRegionCity.SelectedValue + "-0-1-" + Request.QueryString["Title"] + ".html";
            Response.Redirect(url);
        }
        protected void ddlMemberTypeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            // Unlike the city handler, this one passes province and city through ConvertToInt
            // rather than copying the raw query text. The page resets to 1.
            string url = "ss-" + RegionProvince_ID + "-" + RegionCity_ID + "-" + ddlMemberTypeStatus.SelectedValue + "-1-" + Request.QueryString["Title"] + ".html";
            Response.Redirect(url);
        }

        #endregion
        //列表
        private void BindData()
        {
            // Reads the page index and size from the pager. The where() hashtable carries the
            // count key as the filter.
            if (ProductKeyWords_ID > 0)
            {
                DataSet ds = DAL.ProductKeyWordsSearchService.GetPageSource2(pager.CurrentPageIndex, pager.PageSize, where());
                Rep1.DataSource = ds;
                Rep1.DataBind();
            }
        }
        /// <summary>
        /// This handler refills the listing; it only produces rows if Page_Load set
        /// ProductKeyWords_ID earlier in the same request.
        /// </summary>
        public void ChangePage(object src, EventArgs e)
        {
            BindData();
        }
        #region 筛选
        //查询条件
        private Hashtable where()
        {
            // The key is "<keyword id>-<province>-<city>", with "-<level>" appended only for a
            // level above 0. Keyword 12 with province 3, no city and no level gives "12-3-0";
            // adding level 4 gives "12-3-0-4".
            Hashtable ht = new Hashtable();
            string SearchSerialNumber = string.Empty;
            int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
            SearchSerialNumber = ProductKeyWords_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
            if (MemberTypeStatus > 0)
            {
                SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;
            }
            ht.Add("SearchSerialNumber", SearchSerialNumber);
            return ht;
        }
        #endregion
        #region 判断
        //列表判断
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header and footer items have a negative index and carry no row data.
            if (e.Item.ItemIndex < 0)
            {
                return;
            }

            //处理标题
            Literal ltrTitle = (Literal)e.Item.FindControl("Title");
            if (ltrTitle != null)
            {
                if (ltrTitle.Text != "")
                {
                    // Length is checked with GetByteLength and cut with SubString only when it
                    // exceeds the limit: 36 for titles, 32 for company names below, and 100 for
                    // the brief.
                    if (Util.GetByteLength(ltrTitle.Text) > 36)
					{
                        ltrTitle.Text = Util.SubString(ltrTitle.Text, 36);
                    }
                }
            }
            //处理企业名称
            Literal ltrCorpname = (Literal)e.Item.FindControl("Corpname");
            if (ltrCorpname != null)
            {
                if (ltrCorpname.Text != "")
                {
                    if (Util.GetByteLength(ltrCorpname.Text) > 32)
                    {
                        ltrCorpname.Text =  Util.SubString(ltrCorpname.Text, 32);
                    }
                }
            }
            //处理简介
            Literal ltrBriefContent = (Literal)e.Item.FindControl("BriefContent");
            if (ltrBriefContent != null)
            {
                if (ltrBriefContent.Text != "")
                {
                    if (Util.GetByteLength(ltrBriefContent.Text) > 100)
					{
                        ltrBriefContent.Text = Util.SubString(ltrBriefContent.Text, 100);
                    }
                }
            }
            
            Literal ltrUserInfo_ID = (Literal)e.Item.FindControl("UserInfo_ID");
            Literal ltrCorpProduct_ID = (Literal)e.Item.FindControl("CorpProduct_ID");
            Literal ltrUserName = (Literal)e.Item.FindControl("UserName");
            // These lookups are used without null checks, so the item template must contain
            // UserName, UserInfo_ID, CorpProduct_ID, ExpandView and DivProductStyle.
            string v_UserName = ltrUserName.Text;
            int UserInfo_ID = Util.ConvertToInt(ltrUserInfo_ID.Text);
            int CorpProduct_ID = Util.ConvertToInt(ltrCorpProduct_ID.Text);
            Literal DomainName = (Literal)e.Item.FindControl("DomainName");
            Literal MemberTypeStatus = (Literal)e.Item.FindControl("MemberTypeStatus");
            Literal MemberTypeStatusTable = (Literal)e.Item.FindControl("MemberTypeStatusTable");
            Literal MemberTypeStatusContact = (Literal)e.Item.FindControl("MemberTypeStatusContact");
            
            HtmlTableCell ExpandView = (HtmlTableCell)e.Item.FindControl("ExpandView");
            HtmlGenericControl DivProductStyle = (HtmlGenericControl)e.Item.FindControl("DivProductStyle");

            // Hidden by default. It is shown only for levels above 2, and it stays hidden when the
            // template has no MemberTypeStatus literal.
            ExpandView.Visible = false;

            if (MemberTypeStatus != null)
            {
                int LevelValue = Util.ConvertToInt(MemberTypeStatus.Text);

                if (LevelValue > 2)
                {
                    ExpandView.Visible = true;
                    // Rows alternate bgcolor1 and bgcolor2 by index parity, and levels above 2 add
                    // adbgcolor. Index 3 at level 4 gives "plistbox bgcolor2 adbgcolor".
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
                    ExpandView.Visible = false;
                    if (e.Item.ItemIndex % 2 == 0)
                    {
                        DivProductStyle.Attributes.Add("class", "plistbox bgcolor1");
                    }
                    else
                    {
                        DivProductStyle.Attributes.Add("class", "plistbox bgcolor2");
                    }
                }

                // Levels 1 to 5 each set a badge and a contact link to /sd-<user id>-<product
                // id>.html. Levels 1 and 2 use text, and levels 3 to 5 use images. Any other value
                // leaves both literals as the template has them.
                if (LevelValue == 1)//普通会员
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:black;\">普通会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\">联系方式</a>";
                }
                if (LevelValue == 2)//建站
                {
                    MemberTypeStatusTable.Text = "<font style=\"color:Green\">建站会员</font>";
                    MemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\">联系方式</a>";
                }
                if (LevelValue == 3)//诚信通
                {
                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    str.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    str.Append("<tr><td align=\"left\"><img src=\"images/vip_ico_Copper.gif\" /></td></tr>");
                    str.Append("</table>");
                    MemberTypeStatusTable.Text = str.ToString();
                    MemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (LevelValue == 4)//认证
                {
                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    str.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    str.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Silver.gif\" /></td></tr>");
                    str.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    str.Append("</table>");
                    MemberTypeStatusTable.Text = str.ToString();
                    MemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (LevelValue == 5)//官方
                {
                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    str.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    str.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Gold.gif\" /></td></tr>");
                    str.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    str.Append("</table>");
                    MemberTypeStatusTable.Text = str.ToString();
                    MemberTypeStatusContact.Text = "<a href=\"/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
            }
            // For level 1, url3 points at a subdomain built from the user name. For higher levels,
            // url3 points at www plus DomainName, but only when that text is present; otherwise
            // the template's href stays. Levels of 0 or below leave all three anchors untouched.
            if (MemberTypeStatus != null)
            {
                int LevelValue = Util.ConvertToInt(MemberTypeStatus.Text);
                if (LevelValue == 1)//普通
                {
                    HtmlAnchor url1 = (HtmlAnchor)e.Item.FindControl("url1");
                    if (url1 != null)
                    {
                        url1.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }
                    HtmlAnchor url2 = (HtmlAnchor)e.Item.FindControl("url2");
                    if (url2 != null)
                    {
                        url2.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }
                    HtmlAnchor url3 = (HtmlAnchor)e.Item.FindControl("url3");
                    if (url3 != null)
                    {
                        url3.HRef = "http://" + v_UserName + ".tradehub.example";
                    }
                }
                else if (LevelValue > 1)
                {
                    HtmlAnchor url1 = (HtmlAnchor)e.Item.FindControl("url1");
                    if (url1 != null)
                    {
                        url1.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }
                    HtmlAnchor url2 = (HtmlAnchor)e.Item.FindControl("url2");
                    if (url2 != null)
                    {
                        url2.HRef = "/sd-" + UserInfo_ID + "-" + CorpProduct_ID + ".html";
                    }
                    if (!string.IsNullOrEmpty(DomainName.Text))
                    {
                        string LinkUrl = "http://www." + DomainName.Text;
                        HtmlAnchor url3 = (HtmlAnchor)e.Item.FindControl("url3");
                        if (url3 != null)
                        {
                            url3.HRef = LinkUrl;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
