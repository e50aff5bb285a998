/*
 * On first load, binds two repeaters from WebColumnsInfoService.GetList_2, each with its own
 * arguments and column list. Rep1's item handler reshapes each title into encoded, shortened text,
 * coloured when a colour is present.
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
	public class B1 : System.Web.UI.UserControl
	{
		protected Repeater Rep1;
		protected Repeater Rep3;

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				try
				{
					Rep1.DataSource = WebColumnsInfoService.GetList_2(5, 5, "Title,Url,TextValue,TitleColor");
					Rep1.DataBind();
				}
				catch
				{
				}
				// Each bind has its own empty catch, so a failure filling Rep1 still lets Rep3
				// bind.
				try
				{
					Rep3.DataSource = WebColumnsInfoService.GetList_2(7, 4, "Title,Url,TextValue");
					Rep3.DataBind();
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
					if (ltrTitleColor != null && ltrTitleColor.Text != "")
					{
						// Trims the title with SubString to 30 before HTML-encoding it. The colour
						// is attribute-encoded, so it cannot close the style attribute.
						ltrTitle.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(ltrTitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Util.SubString(ltrTitle.Text, 30)) + "</font>";
					}
					else
					{
						ltrTitle.Text = HttpUtility.HtmlEncode(Util.SubString(ltrTitle.Text, 30));
					}
				}
			}
		}
	}
}
