/*
 * Fills two lists in one control. On the first load Rep1 is bound to GetList_1(9,5) and Rep2 to
 * GetList_1(10,5). Each repeater has its own item handler, and both apply the same formatting: the
 * title is cut to 34 by SubString, HTML-encoded, and wrapped in a coloured font tag when the row
 * carries a colour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include.Supply
{
    /// <summary>
    /// 缃戠珯棣栭〉鍙冲叓璺彆浜姩鎬?
    /// </summary>
    public partial class C2 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 杞挱璁粌 9
                // Each list has its own try, so a failure in one query leaves the other list free
                // to bind.
                try
                {
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_1(9,5);
                    Rep1.DataBind();
                }
                catch
                {
                }
                #endregion

                #region 鏅鸿兘璇嶈璁粌 10
                try
                {
                    Rep2.DataSource = DAL.WebColumnsInfoService.GetList_1(10,5);
                    Rep2.DataBind();
                }
                catch
                {
                }
                #endregion
            }
        }
        /// <summary>
        /// 杞挱璁粌璁剧疆
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // A missing or empty colour literal sends the title to the plain branch; a missing or
            // empty title leaves the row as bound.
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;

            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    // The colour value is attribute-encoded into the style attribute, and the title
                    // is cut to 34 by SubString and encoded before it is wrapped.
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 34)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 34));
                }
            }
        }
        /// <summary>
        /// 鏅鸿兘璇嶈璁剧疆
        /// </summary>
        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;

            // Applies the same formatting as Rep1_ItemDataBound, so a change to one handler
            // usually has to be made in the other too.
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 34)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 34));
                }
            }
        }
    }
}
