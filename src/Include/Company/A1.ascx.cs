/*
 * Builds a two-level category menu. On the first load Rep1 is bound to the class-2 list from
 * WebBusinessClass2Service.GetList_1(1). For each Rep1 row, the ID literal selects the class-3
 * entries bound into that row's nested Rep2. Rep2_ItemDataBound then turns each nested entry's
 * title into a link built from its Url literal.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include.Company
{
    public partial class A1 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 閽㈤洦琛屼笟鍒嗙被
                try
                {
                    Rep1.DataSource = DAL.WebBusinessClass2Service.GetList_1(1);
                    Rep1.DataBind();
                }
                catch
                {
                }
                #endregion
            }
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal WebBusinessClass2_ID = e.Item.FindControl("WebBusinessClass2_ID") as Literal;
            Repeater Rep2 = e.Item.FindControl("Rep2") as Repeater;

            // A row with a missing or empty ID literal gets no child list. A failing child query,
            // or a missing Rep2, is swallowed, so the other rows still bind.
            if (WebBusinessClass2_ID != null && WebBusinessClass2_ID.Text != "")
            {
                int _WebBusinessClass2_ID = Common.Util.ConvertToInt(WebBusinessClass2_ID.Text);

                try
                {
                    Rep2.DataSource = DAL.WebBusinessClass3Service.GetList_2(_WebBusinessClass2_ID);
                    Rep2.DataBind();
                }
                catch
                {
                }
            }
        }

        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;

            if (Title != null && Url != null)
            {
                // Title and Url are inserted as they stand. With Url 12, the title becomes a link
                // to cl-12-1.html showing the original title text.
                Title.Text = "<a href=\"cl-" + Url.Text + "-1.html\">" + Title.Text + "</a>";
            }
        }
    }
}
