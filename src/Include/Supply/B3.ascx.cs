/*
 * Binds one list from DAL.WebColumnsInfoService.GetList_1, called with 11 and 5, on first load and
 * swallows any error. Each title is cut at 36, HTML-encoded and colored when a color is given.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Web.Include.Supply
{
    public partial class B3 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    Rep1.DataSource = DAL.WebColumnsInfoService.GetList_1(11, 5);
                    Rep1.DataBind();
                   
                }
                catch
                { }
               
           }
        }
        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            if (Title != null && Title.Text != "")
            {
                // The color text is attribute-encoded before it goes into the style. An empty
                // TitleColor leaves the encoded title uncolored.
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 36)) + "</font>";
                }
                else
                {
                    Title.Text = HttpUtility.HtmlEncode(Common.Util.SubString(Title.Text, 36));
                }
            }
        }
    }
}
