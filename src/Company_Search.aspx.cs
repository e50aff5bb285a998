/*
 * Fills the title literal of a company search page on the first request. It uses the Title query
 * value; the rest of the page is made of the included top, list, ad and bottom controls declared
 * as fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using DAL;
using Common;

namespace Web
{
    public partial class Company_Search : System.Web.UI.Page
    {
        protected Literal TitleStr;
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.Company_Search.A1 A11;
        protected Web.Include.Company_Search.B1 B11;
        protected Web.Include.RightKeyWordsImageAds RightKeyWordsImageAds1;
        protected Web.Include.Bottom Bottom1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The raw value goes through the site's Chinese URL decoder first, so the HTML
                // encoding below applies to the decoded text.
                string title = Common.Util.ChineseUrlDecode(Request.QueryString["Title"]);

                TitleStr.Text = HttpUtility.HtmlEncode(title) + "_";
            }
        }
    }
}
