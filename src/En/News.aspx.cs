/*
 * Code-behind for a member's news list page. On first load, and only when a member id is present,
 * it sets the SEO title and gives the pager the total news count. PageLoad then builds the
 * breadcrumb from the category ids in the query string and applies the member's own page size.
 * ChangePage fills the repeater with the current page. The count and the pages both take their
 * filter from where(), so they use the same conditions.
 */
using System;
using System.Collections;
using System.Text;
using Common;

namespace Web.En
{
    public partial class News : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (UserInfo_ID() > 0)
                {
                    try
                    {
                        // Parts are joined with underscores; any exception leaves OptimizeTitle as
                        // it was and loading goes on.
                        OptimizeTitle.Text = "<title>" + GetInsertTitle(501) + "_" + GetOptimizerKeywords() + "_" + GetOptimizerTitle() + "</title>";
                    }
                    catch { }//SEO搜索引擎优化标题

                    pager.RecordCount = DAL.CorpNewsService.RecordCount(where());
                    PageLoad();
                }
            }
        }

        /*页面加载：位置取自两级新闻类别，链接留在本页所在目录*/
        private void PageLoad()
        {
            StringBuilder Str = new StringBuilder();

            int CorpNewsClass1_ID = Util.ConvertToInt32(Request.QueryString["CorpNewsClass1_ID"]);
            if (CorpNewsClass1_ID > 0)//一级栏目
            {
                try
                {
                    string Title = DAL.CorpNewsClass1Service.Get_1(CorpNewsClass1_ID, UserInfo_ID()).Title;
                    // The first level becomes a link back to this same page path, filtered by that
                    // category and member. Any exception from the lookup leaves this crumb out.
                    Str.Append("<em>&gt;&gt;</em><a href='" + Request.CurrentExecutionFilePath + "?CorpNewsClass1_ID=" + CorpNewsClass1_ID + "&UserInfo_ID=" + UserInfo_ID() + "'>" + Title + "</a>");
                }
                catch { }
            }

            int CorpNewsClass2_ID = Util.ConvertToInt32(Request.QueryString["CorpNewsClass2_ID"]);
            if (CorpNewsClass2_ID > 0)//二级栏目
            {
                try
                {
                    // The second level is plain text and is the last crumb.
                    Str.Append("<em>&gt;&gt;</em>" + DAL.CorpNewsClass2Service.Get_1(CorpNewsClass2_ID, UserInfo_ID()).Title);
                }
                catch { }
            }
            this.PathLink.Text = Str.ToString();

            int PageSize = DAL.UserInfoService.GetUserFrontFunctionSet("CorpNews_PageSize", UserInfo_ID());
            // A value of 0 means the member set no page size, so the pager keeps the one it
            // already has.
            if (PageSize > 0)
            {
                this.pager.PageSize = PageSize;
            }
        }

        private Hashtable where()
        {
            // Query string values go in as raw strings and are null when absent. The title filter
            // comes from the txtTitle parameter.
            Hashtable ht = new Hashtable();
            ht.Add("CorpNewsClass1_ID", Request.QueryString["CorpNewsClass1_ID"]);
            ht.Add("CorpNewsClass2_ID", Request.QueryString["CorpNewsClass2_ID"]);
            ht.Add("Title", Request.QueryString["txtTitle"]);
            ht.Add("UserInfo_ID", UserInfo_ID());
            ht.Add("LanguageVersion", LanguageVersion);
            return ht;
        }

        /*分页事件*/
        public void ChangePage(object src, System.EventArgs e)
        {
            try
            {
                // A failure leaves the repeater unbound and shows no error.
                Rep1.DataSource = DAL.CorpNewsService.GetPageSource(pager.CurrentPageIndex, pager.PageSize, where());
                Rep1.DataBind();
            }
            catch { }
        }
    }
}
