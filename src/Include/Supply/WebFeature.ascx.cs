/*
 * Binds one repeater from WebColumnsInfoService.GetList_6, using the id held in
 * WebColumnsClass2_ID. Its item handler HTML-encodes each title and wraps it in a coloured font
 * tag when a colour value is present. Any failure while binding is swallowed, which leaves the
 * repeater empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using DAL;

namespace Web.Include.Supply
{
	public class WebFeature : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        private int webColumnsClass2_ID;
        /// <summary>
        /// Must be set before Page_Load runs, because the bind reads it only there. If it is never
        /// set, 0 is passed to the lookup.
        /// </summary>
        public int WebColumnsClass2_ID
        {
            get
            {
                return webColumnsClass2_ID;
            }
            set
            {
                webColumnsClass2_ID = value;
            }
        }
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				try
				{
					Rep1.DataSource = WebColumnsInfoService.GetList_6(webColumnsClass2_ID);
					Rep1.DataBind();
				}
				catch
				{
				}
			}
		}
		protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			Literal ltrTitle = (Literal)e.Item.FindControl("Title");
			Literal ltrTitleColor = (Literal)e.Item.FindControl("TitleColor");
			if (ltrTitle != null)
			{
				if (ltrTitle.Text != "")
				{
					// The title is encoded before the wrap below, so the font markup added
					// afterwards stays unencoded while the title text cannot inject markup.
					ltrTitle.Text = HttpUtility.HtmlEncode(ltrTitle.Text);
					if (ltrTitleColor != null)
					{
						if (ltrTitleColor.Text != "")
						{
							// The colour text is attribute-encoded into the style attribute.
							ltrTitle.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(ltrTitleColor.Text) + "\">" + ltrTitle.Text + "</font>";
						}
					}
				}
			}
		}
	}
}
