/*
 * Side panel for company pages. It shows a total-company text taken from one web-columns entry and
 * a list of linked titles from another column. Each list title is cut to 38 characters through
 * Util.SubString, HTML-encoded and optionally wrapped in its stored color.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
using Model;
using DAL;

namespace Web.Include
{
    public partial class CompanyRight : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // This read is outside the try, so an exception here is not caught by this
                // control.
                this.totalCompany.Text =  DAL.WebColumnsInfoService.Get_9(111, "TextValue").TextValue;
                try
                {
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_7(31, "id,Title,Url,TitleColor");
                    Rep1.DataBind();
                }
                catch { }
            }
        }

        Literal ltlTitle, ltlTitleColor;
        /// <summary>
        /// ltlTitle and ltlTitleColor are fields that are reassigned for every row, so they only
        /// ever refer to the row currently being bound.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            ltlTitle = ((Literal)e.Item.FindControl("Title"));
            ltlTitleColor = ((Literal)e.Item.FindControl("TitleColor"));

            if (ltlTitle != null && ltlTitle.Text != "")
            {
                // The color wrapper is added only when the row has a non-empty TitleColor; both
                // the color and the text are encoded.
                if (ltlTitleColor != null && ltlTitleColor.Text != "")
                {
                    ltlTitle.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(ltlTitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Util.SubString(ltlTitle.Text, 38)) + "</font>";

                }
                else
                {
                    ltlTitle.Text = HttpUtility.HtmlEncode(Util.SubString(ltlTitle.Text, 38));
                }

            }

        }
    }
}
