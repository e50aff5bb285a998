/*
 * Shows the header of a buy-search result: a breadcrumb for the keyword, the result count and a
 * list of related keywords. Query-string values are read into fields, the keyword is decoded and
 * looked up for its id, and a dash-joined key built from the id, region and optional member status
 * is passed to the record-count service. Each related keyword is then turned into a search link as
 * its row is bound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
using DAL;
using Model;
namespace Web.Include.Buy_Search
{
    public partial class A1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// These fields hold the search parameters; they are filled only in Page_Load on the first
        /// request.
        /// </summary>
        string KeyWords = string.Empty;
        int RegionProvince_ID = 0;
        int RegionCity_ID = 0;
        int MemberTypeStatus = 0;
        int BuyInfoKeyWords_ID = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                try
                {
                     KeyWords = Request.QueryString["Title"];
                     RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
                     RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
                     MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

                    // The "Title" parameter is URL-decoded through Util.ChineseUrlDecode before it
                    // is displayed or looked up.
                    KeyWords = Util.ChineseUrlDecode(KeyWords);
                    LocationTitle.Text = " <strong>&gt;</strong> <a href=\"javascript:;\">" + HttpUtility.HtmlEncode(KeyWords) + "</a>";
                    BuyInfoKeyWords_ID = DAL.BuyInfoKeyWordsService.Get_8(KeyWords, "id").ID;
                    // The count key joins keyword id, province and city with dashes, and member
                    // status is added only when positive. For example, ids 12, 3 and 0 give
                    // "12-3-0", and status 4 makes it "12-3-0-4".
                    string QueryStr = BuyInfoKeyWords_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
                    if (MemberTypeStatus > 0)
                    {
                        QueryStr += "-" + MemberTypeStatus;
                    }

                    int RecordCount = DAL.BuyInfoKeyWordsSearchRecordCountService.BuyInfoKeyWordsSearchRecordCount(QueryStr, MemberTypeStatus);
                    // A negative count from the service is shown as 0.
                    if (RecordCount < 0)
                    {
                        RecordCount = 0;
                    }
                    QueryNum.Text = RecordCount.ToString();

                    // Related keywords are fetched only for a non-empty keyword, with 14 passed to
                    // GetList_3. KeyWordTag is hidden when no rows come back.
                    if (KeyWords != "")
                    {
                        Rep1.DataSource = DAL.BuyInfoKeyWordsService.GetList_3(KeyWords, 14);
                        Rep1.DataBind();
                        if (!(Rep1.Items.Count > 0))
                        {
                            KeyWordTag.Visible = false;
                        }
                    }

                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Turns each related keyword row into a link to a buy-search page.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (((Literal)e.Item.FindControl("KeyWords")) != null && ((Literal)e.Item.FindControl("KeyWords")).Text != "")
            {
                // The keyword is URL-encoded and every "%" is replaced with "$" in the file name.
                // An encoded "%AB%CD" becomes "bs-0-0-0-1-$AB$CD.html", while the visible text
                // stays the original keyword.
                string KeyWords = Util.ChineseUrlEncode((((Literal)e.Item.FindControl("KeyWords"))).Text);
                ((Literal)e.Item.FindControl("KeyWords")).Text = "<a href=\"bs-0-0-0-1-" + KeyWords.Replace("%", "$") + ".html\">" + ((Literal)e.Item.FindControl("KeyWords")).Text + "</a>";
            }
        }
    }
}
