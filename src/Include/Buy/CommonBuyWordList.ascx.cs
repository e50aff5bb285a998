/*
 * Renders one web-column category as a list in Rep1. On the first load it passes the
 * WebColumnsClass2_ID category, the TopNum count and a fixed column list to GetList_2, and binds
 * the result. Each row's title is then cut by SubString, HTML-encoded, and wrapped in a coloured
 * font tag when the row has a colour. Both properties must be set by the host before Page_Load
 * runs, because they are read only there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include.Buy
{
    /// <summary>
    /// 甯歌閲囪喘璇嶈寘
    /// </summary>
    public partial class CommonBuyWordList : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Any failure in the query or in binding is swallowed, so the list is left unbound
                // rather than failing the host page.
                try
                {
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_2(webColumnsClass2_ID, topNum, "id,Title,Url,Class1Title,Class1Url,TitleColor");
                    Rep1.DataBind();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Both stay 0 when the host sets nothing, and the query is still issued with those zeros.
        /// </summary>
        private int webColumnsClass2_ID = 0;
        private int topNum = 0;
        public int WebColumnsClass2_ID
        {
            get
            {
                return this.webColumnsClass2_ID;
            }
            set
            {
                this.webColumnsClass2_ID = value;
            }
        }

        public int TopNum
        {
            get
            {
                return this.topNum;
            }
            set
            {
                this.topNum = value;
            }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;

            // Rows with no title literal, or with an empty one, are left exactly as bound.
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    // Truncation to 30 happens before encoding, so an entity is never cut in half.
                    // The colour is attribute-encoded separately for the style value.
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 30)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 30));
                }
            }
        }
    }
}
