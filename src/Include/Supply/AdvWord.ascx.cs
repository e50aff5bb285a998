/*
 * Lists text ads for one second-level ad column. The host sets AdsColumnsClass2_ID and TopNum,
 * Page_Load binds Rep1 once on the first request, and Rep1_ItemDataBound formats each title and
 * hides entries whose end date has passed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;

namespace Web.Include.Supply
{
    public class AdvWord : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        /// <summary>
        /// Both default to 0 and are read only in Page_Load, so they must be assigned before it
        /// runs; they go to GetList_2 together with a fixed column list.
        /// </summary>
        private int adsColumnsClass2_ID;
        private int topNum;

        /// <summary>
        /// 二级目录
        /// </summary>
        public int AdsColumnsClass2_ID
        {
            get { return adsColumnsClass2_ID; }
            set { adsColumnsClass2_ID = value; }
        }

        public int TopNum
        {
            get { return topNum; }
            set { topNum = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // A failing query is swallowed, leaving Rep1 unbound and empty.
                    Rep1.DataSource = DAL.AdsColumnsInfoService.GetList_2(adsColumnsClass2_ID, topNum, "id,Title,Url,Class1Title,Class1Url,TitleColor,EndDate");
                    Rep1.DataBind();
                }
                catch
                {
                }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            #region 关键字突出

            Literal ltlTitle = e.Item.FindControl("Title") as Literal;
            Literal ltlTitleColor = e.Item.FindControl("TitleColor") as Literal;

            if (ltlTitle != null && ltlTitle.Text != "")
            {
                // Titles are cut by Util.SubString to 20 and HTML-encoded; a non-empty TitleColor
                // becomes an attribute-encoded inline colour on a font wrapper, otherwise no
                // wrapper is added.
                if (ltlTitleColor != null && ltlTitleColor.Text != "")
                {
                    ltlTitle.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(ltlTitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(ltlTitle.Text, 20)) + "</font>";
                }
                else
                {
                    ltlTitle.Text = HttpUtility.HtmlEncode(Common.Util.SubString(ltlTitle.Text, 20));

                }

            }
            #endregion
            #region  判断广告是否过期

            Literal ltlEndDate = e.Item.FindControl("EndDate") as Literal;
            if (ltlEndDate != null && ltlEndDate.Text.Trim() != "")
            {
                try
                {
                    // An EndDate earlier than now hides the item's TdRow cell; a date that fails
                    // to parse throws, and the catch keeps the row visible.
                    if (Convert.ToDateTime(ltlEndDate.Text) < DateTime.Now)
                    {
                        HtmlTableCell tdRow = e.Item.FindControl("TdRow") as HtmlTableCell;
                        tdRow.Visible = false;
                    }
                }
                catch
                { }
            }
            #endregion

        }
    }
}
