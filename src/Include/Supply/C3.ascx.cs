/*
 * Shows a short title list from DAL.WebColumnsInfoService.GetList_1(15, 5). Each non-empty title
 * is cut by Common.Util.SubString with length 38 and HTML-encoded. When a TitleColor is present,
 * the title is wrapped in a font tag of that color.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include.Supply
{
    public class C3 : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        protected void Page_Load(object sender, EventArgs e)
        {            
            if (!IsPostBack)
            {
                try
                {
                    // Any load error is caught and ignored, which leaves Rep1 unbound.
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_1(15, 5);
                    Rep1.DataBind();
                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal TitleColor = e.Item.FindControl("TitleColor") as System.Web.UI.WebControls.Literal;
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    // The color is attribute-encoded and the title is HTML-encoded after
                    // truncation, so truncation never splits an entity.
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 38)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 38));
                }
            }
        }
    }
}
