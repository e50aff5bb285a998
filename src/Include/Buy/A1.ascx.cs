/*
 * Renders a two-level category menu. On the first request, Rep1 is bound to the list from
 * WebBusinessClass2Service.GetList_1(1). As each outer row binds, its ID literal selects the
 * nested Rep2's data from WebBusinessClass3Service.GetList_2. Rep2's own ItemDataBound then turns
 * each title into a link. A data-layer exception at either level is caught and discarded, so that
 * repeater stays unbound.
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
    public class A1 : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the initial request, never on postbacks.
            if (!IsPostBack)
            {
                try
                {
                    Rep1.DataSource = DAL.WebBusinessClass2Service.GetList_1(1);
                    Rep1.DataBind();
                }
                catch
                {
                }
            }
        }
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal LtlBusinessClass2_ID = e.Item.FindControl("WebBusinessClass2_ID") as Literal;
            Repeater rep2 = e.Item.FindControl("Rep2") as Repeater;
            // Rows with no ID literal, or with an empty one, are skipped, so their Rep2 receives
            // no data source.
            if (LtlBusinessClass2_ID != null && LtlBusinessClass2_ID.Text != "")
            {
                int BusinessClass2_ID = Util.ConvertToInt(LtlBusinessClass2_ID.Text);
                try
                {
                    rep2.DataSource = DAL.WebBusinessClass3Service.GetList_2(BusinessClass2_ID);
                    rep2.DataBind();
                }
                catch
                {
                }
            }
        }
        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal LtlTitle = e.Item.FindControl("Title") as Literal;
            Literal LtlUrl = e.Item.FindControl("Url") as Literal;
            if (LtlTitle != null && LtlUrl != null)
            {
                // The Url literal becomes the link target and the title becomes the link text. For
                // example, Url "12" and title "Steel" give <a href="bl-12-1.html">Steel</a>. The
                // title is inserted as is, without HTML encoding.
                LtlTitle.Text = "<a href=\"bl-" + LtlUrl.Text + "-1.html\">" + LtlTitle.Text + "</a>";
            }
        }
    }
}
