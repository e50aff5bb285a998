/*
 * Search results page for one info keyword. On the first request, Page_Load reads the Title query
 * value, shows it HTML-encoded, and looks up the keyword record. It then stores the record's ID in
 * InfoKeyWords_ID, adds one to the keyword's search count, and gives the pager its total. BindData
 * is reached through ChangePage and builds its filter from where(), which reads InfoKeyWords_ID.
 * That means the filter carries only the ID set earlier in the same request, and zero otherwise.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Data.SqlClient;
using Common;

namespace Web
{
    public class Info_Search : System.Web.UI.Page
    {
        protected Literal TitleStr;
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.Info_Search.A1 A11;
        protected Literal LiKeyword;
        protected Repeater Rep1;
        protected Wuqi.Webdiyer.AspNetPager pager;
        protected Web.Include.RightKeyWordsImageAds RightKeyWordsImageAds1;
        protected Web.Include.Bottom Bottom1;

        /// <summary>
        /// Shared between Page_Load and where(). It starts at zero on every request.
        /// </summary>
        private int InfoKeyWords_ID = 0;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                string Title = Request.QueryString["Title"];
                // Encoding happens before the empty check, so an empty title still writes "_" to
                // the title literal.
                Title = Common.Util.ChineseUrlDecode(Title);
                TitleStr.Text = HttpUtility.HtmlEncode(Title) + "_";
                LiKeyword.Text = HttpUtility.HtmlEncode(Title);

                if (string.IsNullOrEmpty(Title))
                    return;

                Model.InfoKeyWords mi = DAL.InfoKeyWordsService.Get_8(Title, "id,SearchCount");////取回关键词
                // An ID of zero or less means the keyword is unknown, and no count, paging or
                // result total is set.
                InfoKeyWords_ID = mi.ID;
                if (InfoKeyWords_ID > 0)
                {
                   
                    string keyword = "0";

                    if (!string.IsNullOrEmpty(Request.QueryString["Title"]))
                    {
                        keyword = "%Title%";
                    }

                    // The pager puts the page number into {0}. The keyword part stays "0" only
                    // when the raw query value is empty.
                    this.pager.UrlRewritePattern = "~/is-{0}-" + keyword + ".html";
                    
                    try
                    {
                        //信息搜索次数+1
                        int SearchCount = mi.SearchCount + 1;
                        // Failing to save the new count is ignored, so the search still goes on.
                        DAL.InfoKeyWordsService.Modify(SearchCount, mi.ID);
                    }
                    catch { }

                    Hashtable ht = where();
                    string InfoKeyWordsSearchSerialNumber = ht["SearchSerialNumber"].ToString();
                    int MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
                    // The total is looked up using the same key as the filter that BindData
                    // passes.
                    this.pager.RecordCount = DAL.InfoKeyWordsSearchRecordCountService.InfoKeyWordsSearchRecordCount(InfoKeyWordsSearchSerialNumber);
                }
            }

        }
        private void BindData()
        {
            // The page index and size come from the pager, and the filter comes from where().
            DataSet ds = DAL.InfoKeyWordsSearchService.GetPageSource2(this.pager.CurrentPageIndex, this.pager.PageSize, this.where());
            Rep1.DataSource = ds;
            Rep1.DataBind();
        }
        public void ChangePage(Object src, System.EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Builds a one-entry table with the key "SearchSerialNumber". Its value is the keyword ID
        /// as text, for example ID 42 gives "42".
        /// </summary>
        private Hashtable where()
        {
            Hashtable ht = new Hashtable();
            string InfoKeyWordsSearchSerialNumber = InfoKeyWords_ID.ToString();
            ht.Add("SearchSerialNumber", InfoKeyWordsSearchSerialNumber);
            return ht;
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only header and footer items are filtered out. Data rows need no extra work.
            if (e.Item.ItemIndex < 0)
                return;
        }

    }
}
