/*
 * Lists invitation records for the site owner returned by BasePage.UserInfo_ID(), paged by an
 * AspNetPager. On first load with a positive user id, it sets the title tag and sets the pager's
 * RecordCount from where(). It then calls PageLoad, which builds the breadcrumb and applies the
 * owner's page size. BindData, reached through ChangePage, fetches the current page's rows. The
 * count and the page query both use where(), so they share one filter.
 */
using System;
using System.Web.UI.WebControls;
using System.Text;
using System.Collections;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Web.Cn
{
    public class InviteInfo : BasePage
    {
        protected System.Web.UI.WebControls.Literal OptimizeTitle;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Web.En.Include.Top Top1;
        protected Web.En.Include.Product_Left Product_Left1;
        protected System.Web.UI.WebControls.Literal PathLink;
        protected System.Web.UI.WebControls.Repeater Rep1;
        protected Wuqi.Webdiyer.AspNetPager pager;
        protected Web.Cn.Include.Bottom Bottom1;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (!IsPostBack)
            {
                // Nothing is filled when UserInfo_ID() is 0 or less.
                if (UserInfo_ID() > 0)
                {
                    try
                    {
                        // Joins insert title 701, the optimizer keywords and the optimizer title
                        // with underscores. Any failure leaves OptimizeTitle unchanged.
                        OptimizeTitle.Text = "<title>" + BasePage.GetInsertTitle(701) + "_" + BasePage.GetOptimizerKeywords() + "_" + BasePage.GetOptimizerTitle() + "</title>";
                    }
                    catch { }

                    // Uses the same where() filter as BindData, so the pager's page count matches
                    // the rows it pages through.
                    pager.RecordCount = DAL.CorpInviteInfoService.RecordCount(where());
                    PageLoad();
                }
            }
        }
        /// <summary>
        /// Builds the breadcrumb from the class ids in the query string. Class 1 becomes a link
        /// back to this page filtered by that class; class 2 is plain text. A failed lookup for
        /// either one just leaves out its segment.
        /// </summary>
        private void PageLoad()
        {
            StringBuilder PathText = new StringBuilder();
            int CorpInviteInfoClass1_ID = Common.Util.ConvertToInt32(Request.QueryString["CorpInviteInfoClass1_ID"]);
            if (CorpInviteInfoClass1_ID > 0)
            {
                try
                {
                    string Title = DAL.CorpInviteInfoClass1Service.Get_1(CorpInviteInfoClass1_ID, BasePage.UserInfo_ID()).Title;
                    // For class 1 id 3 and user 7, this appends a link to
                    // /Cn/InviteInfo.aspx?CorpInviteInfoClass1_ID=3&UserInfo_ID=7.
                    PathText.Append("<em>&gt;&gt;</em><a href='/Cn/InviteInfo.aspx?CorpInviteInfoClass1_ID=" + CorpInviteInfoClass1_ID + "&UserInfo_ID=" + BasePage.UserInfo_ID() + "'>" + Title + "</a>");
                }
                catch { }
            }
            int CorpInviteInfoClass2_ID = Common.Util.ConvertToInt32(Request.QueryString["CorpInviteInfoClass2_ID"]);
            if (CorpInviteInfoClass2_ID > 0)
            {
                try
                {
                    string Title = DAL.CorpInviteInfoClass2Service.Get_1(CorpInviteInfoClass2_ID, BasePage.UserInfo_ID()).Title;
                    PathText.Append("<em>&gt;&gt;</em>" + Title);
                }
                catch { }
            }
            PathLink.Text = PathText.ToString();


            // The page size setting is read for the UserInfo_ID query parameter rather than
            // UserInfo_ID(). A result of 0 or less keeps the pager's own PageSize.
            int PageSize= DAL.UserInfoService.GetUserFrontFunctionSet("CorpInviteInfo_PageSize", Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]));
            if (PageSize> 0)
            {
                pager.PageSize = PageSize;
            }
        }

        /// <summary>
        /// Class ids and txtTitle go in as raw query-string values, so they may be null. The user
        /// id and language come from BasePage.
        /// </summary>
        private Hashtable where()
        {
            Hashtable ht = new Hashtable();
            ht.Add("CorpInviteInfoClass1_ID", Request.QueryString["CorpInviteInfoClass1_ID"]);
            ht.Add("CorpInviteInfoClass2_ID", Request.QueryString["CorpInviteInfoClass2_ID"]);
            ht.Add("Title", Request.QueryString["txtTitle"]);
            ht.Add("UserInfo_ID", BasePage.UserInfo_ID());
            ht.Add("LanguageVersion", BasePage.LanguageVersion);
            return ht;
        }

        /// <summary>
        /// Rebinds Rep1 for the pager's current page index.
        /// </summary>
        public void ChangePage(Object src, System.EventArgs e)
        {
            BindData();
        }

        public void BindData()
        {

            try
            {
                
                // Passes the pager's current index and size with the shared filter. Any exception
                // leaves Rep1 as it was.
                Rep1.DataSource = DAL.CorpInviteInfoService.GetPageSource(pager.CurrentPageIndex, pager.PageSize, where());
                Rep1.DataBind();
            }
            catch { }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }
    }
}
