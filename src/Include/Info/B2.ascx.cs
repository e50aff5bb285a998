/*
 * Shows two lists that come from DAL.WebColumnsInfoService.GetList_1, called with 11 and 3 for
 * Rep1 and with 11 and 7 for Rep2. Both are bound once, on first load. An exception stops binding
 * from that point and is swallowed. Each repeater's ItemDataBound handler then cuts and
 * HTML-encodes the title and colors it when a color is present. Rep2 also hides an element on its
 * first rows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include.Info
{
    public partial class B2 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_1(11, 3);
                    Rep1.DataBind();

                    Rep2.DataSource = DAL.WebColumnsInfoService.GetList_1(11, 7);
                    Rep2.DataBind();
                }
                catch
                { }
               
           }
        }
        /// <summary>
        /// The title is cut with Common.Util.SubString at 48 before encoding. When TitleColor has
        /// text, the attribute-encoded color is put into the style of a font wrapper. An empty
        /// color leaves the title plain.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 48)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 48));
                }
            }
        }
        protected void Rep2_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            HtmlGenericControl ViewLi = e.Item.FindControl("ViewLi") as HtmlGenericControl;
            // ItemIndex counts data rows from 0, so ViewLi is hidden on rows 0, 1 and 2 and shown
            // from the fourth row on.
            if (e.Item.ItemIndex <= 2)
            {
                ViewLi.Visible = false;
            }
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    // Same formatting as Rep1, but the title is cut at 58 instead of 48.
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 58)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 58));
                }
            }
        }

    }
}
