/*
 * Builds the header of a supply search result page: a breadcrumb with the searched keyword, the
 * result count and a set of related keyword tags. On the first request, Page_Load reads the
 * keyword and filters from the query string and resolves the keyword to its ID. It then fetches
 * the count using a serial number built from those values. Rep1_ItemDataBound turns each related
 * keyword into a link to that keyword's own search page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;

namespace Web.Include.Supply_Search
{
    public partial class A1 : System.Web.UI.UserControl
    {
        #region 定义变量
        /// <summary>
        /// These fields are filled in Page_Load and hold values only for the current request.
        /// </summary>
        private string KeyWords = string.Empty;  //搜索关键词
        private int RegionProvince_ID = 0;       //地区ID
        private int RegionCity_ID = 0;           //地区ID
        private int MemberTypeStatus = 0;        //会员类型
        private int ProductKeyWords_ID = 0;      //关键词ID
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // Everything sits in one try, so a failure at any step leaves the later
                    // outputs at their markup values.
                    KeyWords = Request.QueryString["Title"];
                    RegionProvince_ID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
                    RegionCity_ID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
                    MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
                    // The keyword is decoded with ChineseUrlDecode before use and HTML-encoded in
                    // the breadcrumb.
                    KeyWords = Common.Util.ChineseUrlDecode(KeyWords);
                    LocationTitle.Text = " <strong>&gt;</strong> <a href=\"javascript:;\">" + HttpUtility.HtmlEncode(KeyWords) + "</a>";
                    ProductKeyWords_ID = DAL.ProductKeyWordsService.Get_8(KeyWords, "id").ID;
                    // The serial number joins keyword ID, province ID and city ID with dashes,
                    // appending the member type only when it is positive. For example, 15, 2, 0
                    // and 3 give '15-2-0-3', while member type 0 gives '15-2-0'.
                    string SearchSerialNumber = ProductKeyWords_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
                    if (MemberTypeStatus > 0)
                    {
                        SearchSerialNumber += "-" + MemberTypeStatus;
                    }
                    int recordCount = DAL.ProductKeyWordsSearchRecordCountService.ProductKeyWordsSearchRecordCount(SearchSerialNumber, MemberTypeStatus);
                    // A negative count is shown as 0.
                    if (recordCount < 0)
                    {
                        recordCount = 0;
                    }
                    QueryNum.Text = recordCount.ToString();
                    // The tag list is bound only for a non-empty keyword. If it returns no rows,
                    // the tag table is hidden.
                    if (KeyWords != "")
                    {
                        Rep1.DataSource = DAL.ProductKeyWordsService.GetList_2(KeyWords, 14);
                        Rep1.DataBind();
                        if (!(Rep1.Items.Count > 0))
                        {
                            KeyWordTag.Visible = false;
                        }
                    }
                }
                catch { }
            }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal KeyWords = e.Item.FindControl("KeyWords") as Literal;
            //获取模块标题
            if (KeyWords != null && KeyWords.Text != "")
            {
                //获取URL
                string strURL = Common.Util.ChineseUrlEncode(KeyWords.Text);
                // Every '%' from ChineseUrlEncode becomes '$' in the link, which targets the
                // SS-0-0-0-1-<keyword>.html search page.
                KeyWords.Text = "<a href=\"SS-0-0-0-1-" + strURL.Replace("%", "$") + ".html\">" + KeyWords.Text + "</a>";
            }
        }
    }
}
