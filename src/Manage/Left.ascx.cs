/*
 * Builds the management area's left menu. After the session check, a request with s1 equal to 1
 * binds RepLeft1 to a one-row in-memory table whose entry targets CreateHtml.aspx. Any other s1
 * leaves the menu unbound. RepLeft1_ItemDataBound turns each row into an h3 whose click calls
 * ChangeBg and OpenPage with the row's Url and id. RepLeft2_ItemDataBound turns rows of the nested
 * repeater into list items whose click calls overLeft and OpenPage2.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Manage
{
    public class Left : System.Web.UI.UserControl
    {
        protected Repeater RepLeft1;
        protected Literal LoadRight;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, postbacks included, before any menu data is bound.
            Common.CheckSession.SessionCheck();
            if (!IsPostBack)
            {

                int s1 = Common.Util.IsInt2(Request.QueryString["s1"]);
                if (s1 == 1)
                {
                    // The table holds a single entry: id 1, a title, and CreateHtml.aspx as its
                    // Url.
                    System.Data.DataTable SysSet = new DataTable();
                    SysSet.Columns.Add("id");
                    SysSet.Columns.Add("Title");
                    SysSet.Columns.Add("Url");
                    DataRow Row = SysSet.NewRow();
                    Row["id"] = 1;
                    Row["Title"] = "生成静态首页";
                    Row["Url"] = "CreateHtml.aspx";
                    SysSet.Rows.Add(Row);

                    RepLeft1.DataSource = SysSet;
                    RepLeft1.DataBind();
                }
            }
        }
        protected void RepLeft1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Repeater RepLeft2 = e.Item.FindControl("RepLeft2") as System.Web.UI.WebControls.Repeater;
            System.Web.UI.WebControls.Literal id = e.Item.FindControl("id") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal LeftH3 = e.Item.FindControl("LeftH3") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Url = e.Item.FindControl("Url") as System.Web.UI.WebControls.Literal;
            // The id literal is not part of this null check, so the template must contain it
            // whenever LeftH3, Title and Url exist.
            if (LeftH3 != null && Title != null && Url != null)
            {
                LeftH3.Text = "<h3 class=\"lefth32\" onclick=\"javascript:ChangeBg(this);OpenPage('" + Url.Text + "','" + id.Text + "');\">" + Title.Text + "</h3>";
            }
        }
        /// <summary>
        /// This has the same shape as the header handler but emits an li, and the same requirement
        /// on the id literal applies.
        /// </summary>
        protected void RepLeft2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Literal LeftLi = e.Item.FindControl("LeftLi") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal Url = e.Item.FindControl("Url") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal id = e.Item.FindControl("id") as System.Web.UI.WebControls.Literal;
            if (LeftLi != null && Title != null && Url != null)
            {
                LeftLi.Text = "<li onclick=\"javascript:overLeft(this);OpenPage2('" + Url.Text + "','" + id.Text + "');\" >" + Title.Text + "</li>";
            }
        }
    }
}
