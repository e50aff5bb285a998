/*
 * Reusable list of web-column entries for one column class, which the host supplies through
 * WebColumnsClass2_ID. Page_Load binds the list once, and each row's title is HTML-encoded without
 * truncation and wrapped in its stored color when one is set.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Model;

namespace Web.Include.PublicInclude
{
    public partial class WebFeature : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stays 0 unless the host sets the property before Load.
        /// </summary>
        private int webColumnsClass2_ID;
        public int WebColumnsClass2_ID
        {
            get { return webColumnsClass2_ID; }
            set { webColumnsClass2_ID = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // A failed fetch is swallowed and the repeater stays empty.
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_6(webColumnsClass2_ID);
                    Rep1.DataBind();
                }
                catch { }
            }
        }
        /// <summary>
        /// Reassigned per row, so they only refer to the row being bound.
        /// </summary>
        Literal ltlTitle, ltlTitleColor;
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            ltlTitle = ((Literal)e.Item.FindControl("Title"));
            ltlTitleColor = ((Literal)e.Item.FindControl("TitleColor"));

            if (ltlTitle != null && ltlTitle.Text != "")
            {
                // The color is attribute-encoded and the title HTML-encoded; rows without a color
                // get only the encoded title.
                if (ltlTitleColor != null && ltlTitleColor.Text != "")
                {
                    ltlTitle.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(ltlTitleColor.Text) + "\">" + HttpUtility.HtmlEncode(ltlTitle.Text) + "</font>";

                }
                else
                {
                    ltlTitle.Text = HttpUtility.HtmlEncode(ltlTitle.Text);
                }
            }
        }
    }
}
