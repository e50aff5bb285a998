/*
 * Shows the header of a search page for one info keyword taken from the Title query value. It
 * decodes the keyword with Util.ChineseUrlDecode and shows it HTML-encoded in LocationTitle. It
 * then looks up the keyword's id and displays that id's stored search count. Finally it binds Rep1
 * to InfoKeyWordsService.GetList_3(keyword, 14). Any exception in this chain is caught and
 * discarded, so only the steps before it take effect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;

namespace Web.Include.Info_Search
{
    public class A1 : System.Web.UI.UserControl
    {
        protected HtmlGenericControl ViewTotalNum;
        protected Literal QueryNum;
        protected Literal LocationTitle;
        protected HtmlTable KeyWordTag;
        protected Repeater Rep1;

        /// <summary>
        /// KeyWords and InfoKeyWords_ID are filled once in Page_Load and are used only there.
        /// </summary>
        string KeyWords = string.Empty;
        int InfoKeyWords_ID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    KeyWords = Request.QueryString["Title"];
                    KeyWords = Util.ChineseUrlDecode(KeyWords);
                    LocationTitle.Text = " <strong>&gt;</strong> <a href=\"javascript:;\">" + HttpUtility.HtmlEncode(KeyWords) + "</a>";
                    InfoKeyWords_ID = DAL.InfoKeyWordsService.Get_8(KeyWords, "id").ID;
                    string SerialNumber = InfoKeyWords_ID + "";
                    int SearchRecordCount = DAL.InfoKeyWordsSearchRecordCountService.InfoKeyWordsSearchRecordCount(SerialNumber);
                    // A negative count from the service is shown as 0.
                    if (SearchRecordCount < 0) { SearchRecordCount = 0; }
                    QueryNum.Text = SearchRecordCount + "";
                    // With an empty keyword the count is still shown, but the repeater is not
                    // bound and the tag table stays visible.
                    if (KeyWords != "")
                    {
                        Rep1.DataSource = DAL.InfoKeyWordsService.GetList_3(KeyWords, 14);
                        Rep1.DataBind();
                        // When GetList_3 returns no rows, the whole KeyWordTag table is hidden.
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
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal ltlKeyWords = e.Item.FindControl("KeyWords") as Literal;
            if (ltlKeyWords != null && ltlKeyWords.Text != "")
            {
                string EnUrl = Util.ChineseUrlEncode(ltlKeyWords.Text);
                // The link uses the encoded keyword with every % replaced by $, so "a%20b" becomes
                // is-1-a$20b.html. The link text is the unencoded keyword.
                ltlKeyWords.Text = "<a href=\"is-1-" + EnUrl.Replace("%", "$") + ".html\">" + ltlKeyWords.Text + "</a>";
            }
        }
    }
}
