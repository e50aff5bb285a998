/*
 * Binds a repeater once, on the first request, to a column list fetched with a fixed field list.
 * Each item's title is then cut, HTML-encoded and wrapped in a coloured font tag when a colour
 * value is bound. An exception while fetching or binding is caught, so the control still renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Common;


namespace Web.Include.Buy
{
    public partial class NewBuy : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request leaves postbacks to rebuild the repeater from view
            // state.
            if (!IsPostBack)
            {
                try
                {
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_7(10, "id,Title,Url,Class1Title,Class1Url,TitleColor");
                    Rep1.DataBind();
                }
                catch
                {

                }
            }
        }

        #region Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        /// <summary>
        /// Rep1_ItemDataBound
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // These Literals are filled by the item template's own binding before this event
            // fires. FindControl gives null for items whose template lacks them.
            Literal Title = e.Item.FindControl("Title") as Literal;

            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;

            // Empty titles are left as they are, so no empty font tag is written.
            if (Title != null && Title.Text != "")
            {
                //网页标题字体颜色
                if (TitleColor != null && TitleColor.Text != "")
                {
                    // The colour value is attribute-encoded into a style attribute. The title is cut
                    // by SubString at 32 whether or not a colour is set.
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 32)) + "</font>";
                }
                else //如果标题超过16个汉子就进行切割
                {
                    // Cutting before encoding means the 32 limit applies to the raw text and not
                    // to entity-expanded output.
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 32));
                }
            }
        }
        #endregion
    }
}
