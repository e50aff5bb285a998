/*
 * Lists companies filtered by values carried in the query string: class IDs at three levels,
 * province, city and member type. On the first request it fills the three drop-downs and restores
 * their selections from the query string. It then sets the pager's rewritten URL pattern in
 * GetPaging and sets the record count from the search key built by where(). Rows are bound by
 * BindData, which is reached only through the public ChangePage handler and uses the same where()
 * key. Changing any drop-down redirects to a rewritten cl-...html URL instead of filtering in
 * place, so filter state always travels in the URL.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;

namespace Web.Include.Company_List
{
    public class B1 : System.Web.UI.UserControl
    {
        protected DropDownList ddlRegionProvince;
        protected DropDownList ddlRegionCity;
        protected DropDownList ddlMemberTypeStatus;
        protected Repeater Rep1;
        protected Wuqi.Webdiyer.AspNetPager pager;

        /// <summary>
        /// These hold the class and region IDs parsed from the query string. GetPaging and where()
        /// overwrite them on every call. where() may also replace the level-one and level-two IDs
        /// with parents looked up from a lower-level class.
        /// </summary>
        int BusinessClass1_ID = 0;
        int BusinessClass2_ID = 0;
        int BusinessClass3_ID = 0;
        int RegionProvince_ID = 0;
        int RegionCity_ID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    GetRegionProvince();
                    // The city list starts with only this placeholder. When a province is present,
                    // GetRegionCity's DataBind replaces the placeholder with that province's
                    // cities plus its own empty-valued first item.
                    ddlRegionCity.Items.Insert(0, new ListItem("市", ""));
                    if (!String.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
                    {
                        // Assigning a SelectedValue that is not in the list throws. The catch
                        // below then swallows it and skips the remaining selections. Pager setup
                        // after the try still runs.
                        ddlRegionProvince.SelectedValue = Request.QueryString["RegionProvince_ID"];
                        GetRegionCity(Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]));
                        // RegionCity_ID is restored only when a province is present, because
                        // otherwise the city list holds just the placeholder.
                        ddlRegionCity.SelectedValue = Request.QueryString["RegionCity_ID"];
                    }
                    
                    GetMemberTypeStatus();
                    if (!String.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
                    {
                        ddlMemberTypeStatus.SelectedValue = Request.QueryString["MemberTypeStatus"];
                    }
                }
                catch
                {
                }
                // This part sits outside the try, so the pager is configured even if filling the
                // drop-downs failed.
                GetPaging();
                Hashtable ht = where();
                // The count uses the same search key that BindData later passes through where(),
                // so the total and the pages are built from one filter.
                string SearchSerialNumber = ht["SearchSerialNumber"].ToString();
                // Member type is passed on its own here, and where() also appends it to the key
                // when it is positive.
                int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
                pager.RecordCount = DAL.CorpInfoListSearchRecordCountService.CorpInfoListSearchRecordCount(SearchSerialNumber, MemberTypeStatus);
            }
        }
        private void GetRegionProvince()
        {
            // The fixed argument 219 selects which provinces are listed. Title is shown and id is
            // the option value that goes into the URL.
            ddlRegionProvince.DataSource = DAL.RegionProvinceService.GetList_1(219);
            ddlRegionProvince.DataTextField = "Title";
            ddlRegionProvince.DataValueField = "id";
            ddlRegionProvince.DataBind();
            // The empty-valued first item is inserted after DataBind, because DataBind replaces
            // the whole item list. Choosing it yields an empty province segment in the redirect.
            ddlRegionProvince.Items.Insert(0,new ListItem ("所有省份",""));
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
            // Options come from the system class group named "MemberTypeStatus". ValueNum becomes
            // each option's value, so the selected code is what the redirect puts in the URL.
            ddlMemberTypeStatus.DataSource = DAL.SystemBigClassService.GetSystemBigClassName("MemberTypeStatus");
            ddlMemberTypeStatus.DataTextField = "Title";
            ddlMemberTypeStatus.DataValueField = "ValueNum";
            ddlMemberTypeStatus.DataBind();
            ddlMemberTypeStatus.Items.Insert(0, new ListItem("所有会员类型", ""));
        }
        #region 搜索地区

        /// <summary>
        /// Each drop-down handler rebuilds the URL from the current class IDs plus the new choice
        /// and redirects, so Page_Load runs again with the new filters. This one writes only five
        /// segments, so any city or member type filter is dropped. For example, class IDs 3,0,0 and
        /// province 12 give cl-3-0-0-12-1.html.
        /// </summary>
        protected void ddlRegionProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            string Url = "cl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + ddlRegionProvince.SelectedValue + "-1.html";
            Response.Redirect(Url);
        }
        protected void ddlRegionCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            // Unlike the class IDs, the province is copied as raw query-string text, not parsed.
            // The member type is dropped here as well.
            string Url = "cl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + Request.QueryString["RegionProvince_ID"] + "-" + ddlRegionCity.SelectedValue + "-1.html";
            Response.Redirect(Url);
        }
        protected void ddlMemberTypeStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            // All six filter segments are carried over. For example, classes 3,0,0, province 12,
            // city 45 and member type 4 give cl-3-0-0-12-45-4-1.html.
            string Url = "cl-" + BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID +"-"+ ddlMemberTypeStatus.SelectedValue + "-1.html";
            Response.Redirect(Url);
        }
        #endregion
        #region 绑定数据
        /// <summary>
        /// Each filter present in the query string becomes a %Name% token in the pattern, for the
        /// pager to fill from that query value, while absent filters are fixed to 0. For example,
        /// with only BusinessClass1_ID and RegionProvince_ID present the pattern is
        /// ~/cl-%BusinessClass1_ID%-0-0-%RegionProvince_ID%-0-0-{0}.html, where {0} is the page
        /// number.
        /// </summary>
        private void GetPaging()
        {
            BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            string BusinessClass1 = "0";
            if (!String.IsNullOrEmpty(Request.QueryString["BusinessClass1_ID"]))
            {
                BusinessClass1 = "%BusinessClass1_ID%";
            }
            string BusinessClass2 = "0";
            if (!String.IsNullOrEmpty(Request.QueryString["BusinessClass2_ID"]))
            {
                BusinessClass2 = "%BusinessClass2_ID%";
            }
            string BusinessClass3 = "0";
            if (!String.IsNullOrEmpty(Request.QueryString["BusinessClass3_ID"]))
            {
                BusinessClass3 = "%BusinessClass3_ID%";
            }
            string Province = "0";
            if (!String.IsNullOrEmpty(Request.QueryString["RegionProvince_ID"]))
            {
                Province = "%RegionProvince_ID%";
            }
            string City = "0";
            if (!String.IsNullOrEmpty(Request.QueryString["RegionCity_ID"]))
            {
                City = "%RegionCity_ID%";
            }
            string MemberTypeStatus = "0";
            if (!String.IsNullOrEmpty(Request.QueryString["MemberTypeStatus"]))
            {
                MemberTypeStatus = "%MemberTypeStatus%";
            }
            pager.UrlRewritePattern = "~/cl-" + BusinessClass1 + "-" + BusinessClass2 + "-" + BusinessClass3 + "-" + Province + "-" + City + "-" + MemberTypeStatus + "-{0}.html";
        }
        /// <summary>
        /// Requests one page of companies at the pager's current index and size, filtered by the
        /// where() key, and binds Rep1 to the returned DataSet.
        /// </summary>
        private void BindData()
        {
            DataSet ds = DAL.CorpInfoListSearchService.GetPageSource(this.pager.CurrentPageIndex, this.pager.PageSize, where());
            Rep1.DataSource = ds;
            Rep1.DataBind();
        }
        /// <summary>
        /// The page index is read from the pager inside BindData, so this handler only rebinds.
        /// </summary>
        public void ChangePage(object src, EventArgs e)
        {
            BindData();
        }
        /// <summary>
        /// Builds the search key class1-class2-class3-province-city and appends "-membertype" only
        /// when it is positive. For example, level-three class 7 under level-two 5 under level-one
        /// 2, with province 12, city 45 and member type 3, gives "2-5-7-12-45-3". The key is
        /// returned in a Hashtable under "SearchSerialNumber".
        /// </summary>
        Hashtable where()
        {
            Hashtable ht = new Hashtable();
            string SearchSerialNumber = string.Empty;
            BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
            RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
            RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
            int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
            // When a level-two ID is given, it takes precedence: only its parent level-one ID is
            // looked up, and the level-three ID is kept as given.
            if (BusinessClass2_ID > 0)
            {
                Model.BusinessClass2 model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                BusinessClass1_ID = model.BusinessClass1_ID;
            }
            else if (BusinessClass3_ID > 0)
            {
                // With only a level-three ID, two lookups fill both parents: first its level-two
                // parent, then that parent's level-one ID.
                Model.BusinessClass3 model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                Model.BusinessClass2 model2 = DAL.BusinessClass2Service.Get_9(model.BusinessClass2_ID, "BusinessClass1_ID");
                BusinessClass1_ID = model2.BusinessClass1_ID;
                BusinessClass2_ID = model.BusinessClass2_ID;
            }
            SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
            // A member type of zero or below leaves the key at five segments, matching GetPaging's
            // 0 for an absent filter.
            if (MemberTypeStatus > 0)
            {
                SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;
            }
            ht.Add("SearchSerialNumber", SearchSerialNumber);
            return ht;
        }
        //Repeater绑定事件
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header and footer items have ItemIndex -1, so only data rows are processed, and the
            // even/odd styling below is based on the data index.
            if (e.Item.ItemIndex < 0) return;
            #region 公司名称处理
            Literal LtlCorpname = e.Item.FindControl("Corpname") as Literal;
            if (LtlCorpname != null && LtlCorpname.Text != "")
            {
                // A name longer than 50 by Util.GetByteLength is shortened by Util.SubString with
                // the limit 50.
                if (Util.GetByteLength(LtlCorpname.Text) > 50)
                {
                    LtlCorpname.Text = Util.SubString(LtlCorpname.Text, 50);//截取字符长度
                }
            }
            #endregion
            #region 公司简介内容
            Literal LtlBriefContent = e.Item.FindControl("BriefContent") as Literal;
            if (LtlBriefContent != null && LtlBriefContent.Text != "")
            {
                // The brief content uses the same rule with a limit of 100.
                if (Util.GetByteLength(LtlBriefContent.Text) > 100)
                {
                    LtlBriefContent.Text = Util.SubString(LtlBriefContent.Text, 100);//截取字符长度
                }
            }
            #endregion
            #region
            Literal LtlUserName = e.Item.FindControl("UserName") as Literal;
            // LtlUserName is read without a null check, so every item template must contain a
            // UserName literal.
            string UserName = LtlUserName.Text;
            Literal LtlDomainName = e.Item.FindControl("DomainName") as Literal;
            Literal LtlMemberTypeStatus = e.Item.FindControl("MemberTypeStatus") as Literal;
            Literal LtlMemberTypeStatusTable = e.Item.FindControl("MemberTypeStatusTable") as Literal;
            Literal LtlMemberTypeStatusContact = e.Item.FindControl("MemberTypeStatusContact") as Literal;

            HtmlGenericControl DivProductStyle = e.Item.FindControl("DivProductStyle") as HtmlGenericControl;
            if (LtlMemberTypeStatus != null)
            {
                int MemberTypeStatus = Util.ConvertToInt(LtlMemberTypeStatus.Text);
                // Member types above 2 add the adbgcolor class, and even and odd indexes alternate
                // bgcolor1 and bgcolor2. For example, item 3 of type 4 gets "plistbox bgcolor2
                // adbgcolor".
                if (MemberTypeStatus > 2)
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
                #region //二级域名(网址)
                HtmlAnchor Url1 = e.Item.FindControl("url1") as HtmlAnchor;
                Literal WebSite = e.Item.FindControl("WebSite") as Literal;
                string StrUrl = "http://" + UserName + ".dordetra.example";
                if (LtlMemberTypeStatus != null)
                {
                    if (MemberTypeStatus == 1)
                    {
                        Url1.HRef = StrUrl;
                        WebSite.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\">" + StrUrl + "</a>";
                    }
                    else if (MemberTypeStatus > 1)
                    {
                        if (!String.IsNullOrEmpty(LtlDomainName.Text))
                        {
                            StrUrl = "http://www." + LtlDomainName.Text;
                        }
                        Url1.HRef = StrUrl;
                        WebSite.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\">" + StrUrl + "</a>";
                    }
                }
                #endregion

                #region //会员类型状态
                // Types 1 and 2 get a text label and a text contact link. Types 3, 4 and 5 get a
                // badge table and an image contact link. Any other value leaves both literals as
                // bound. StrUrl here already reflects the domain choice made above.
                if (MemberTypeStatus == 1)
                {
                    LtlMemberTypeStatusTable.Text = "<font style=\"color:black;\">普通会员</font>";
                    LtlMemberTypeStatusContact.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\">联系方式</a>";
                }
                if (MemberTypeStatus == 2)
                {
                    LtlMemberTypeStatusTable.Text = "<font style=\"color:Green\">建站会员</font>";
                    LtlMemberTypeStatusContact.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\">联系方式</a>";
                }
                if (MemberTypeStatus == 3)
                {
                    StringBuilder strinfo = new StringBuilder();
                    strinfo.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    strinfo.Append("<tr><td align=\"left\"><img src=\"images/vip_ico_Copper.gif\" /></td></tr>");
                    strinfo.Append("</table>");
                    LtlMemberTypeStatusTable.Text = strinfo.ToString();
                    LtlMemberTypeStatusContact.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (MemberTypeStatus == 4)
                {
                    StringBuilder strinfo = new StringBuilder();
                    strinfo.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    strinfo.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Silver.gif\" /></td></tr>");
                    strinfo.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    strinfo.Append("</table>");
                    LtlMemberTypeStatusTable.Text = strinfo.ToString();
                    LtlMemberTypeStatusContact.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }
                if (MemberTypeStatus == 5)
                {
                    StringBuilder strinfo = new StringBuilder();
                    strinfo.Append("<table border=\"0\" align=\"left\" cellpadding=\"0\" cellspacing=\"0\" class=\"p_Level\">");
                    strinfo.Append("<tr><td align=\"left\"><img src=\"/images/vip_ico_Gold.gif\" /></td></tr>");
                    strinfo.Append("<tr><td align=\"left\"><img src=\"/images/ico_Certified.gif\" /></td></tr>");
                    strinfo.Append("</table>");
                    LtlMemberTypeStatusTable.Text = strinfo.ToString();
                    LtlMemberTypeStatusContact.Text = "<a href=\"" + StrUrl + "\" target=\"_blank\"><img src=\"/images/ico_Contact.gif\" width=\"72\" height=\"22\" border=\"0\" /></a>";
                }

                
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
