/*
 * Fills two repeaters from columns 22 and 23 on first load, each in its own try so one failing
 * query does not stop the other. Rep1's titles are HTML-encoded and optionally colored.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DAL;
using Common;
using Model;

namespace Web.Include.Supply
{
    public partial class M1 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A failure binding Rep1 is ignored, and the Rep2 block below still runs.
                try
                {
                    //  指定当前栏目ID
                    Rep1.DataSource = WebColumnsInfoService.GetList_6(22);
                    Rep1.DataBind();
                }
                catch
                {

                }
                try
                {
                    //  指定当前栏目ID
                    Rep2.DataSource = WebColumnsInfoService.GetList_6(23);
                    Rep2.DataBind();
                }
                catch
                {

                }
             
            }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            if (Title != null && Title.Text != "")
            {
                // Unlike the other lists, the title is not shortened, only encoded; the color is
                // attribute-encoded into the style.
                if (TitleColor != null && TitleColor.Text != "")
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Title.Text) + "</font>";
                else
                    Title.Text = HttpUtility.HtmlEncode(Title.Text);
            }
        }
    }
}
