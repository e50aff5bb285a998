/*
 * Builds the management top navigation from an in-memory table holding one tab row, after a
 * session check on every request. Each repeater item is rendered as an HTML list entry. The first
 * item also writes the OnBodyLoad script that selects its tab and starts a 300 ms timer calling
 * reinitRightIframe.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Text;
using DAL;
using Common;
using Model;

namespace Web.Manage
{
    public partial class Top : System.Web.UI.UserControl
    {
   
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check runs before the postback test, so postbacks are checked too.
            Common.CheckSession.SessionCheck();
            if (!IsPostBack)
            {
                // Columns are typed as strings; the repeater reads id, Title and ValueNum through
                // its literals.
                DataTable dt = new DataTable();
                dt.Columns.Add("id");
                dt.Columns.Add("Title");
                dt.Columns.Add("ValueNum");
                dt.Columns.Add("OrderNum");

                DataRow drnew = dt.NewRow();
                drnew["id"] = 1;
                drnew["Title"] = "网站管理";
                drnew["ValueNum"] = 1;
                drnew["OrderNum"] = 1;
                dt.Rows.Add(drnew);
       
                RepTop.DataSource = dt;
                RepTop.DataBind();
            }
        }

        protected void RepTop_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal topli = e.Item.FindControl("topli") as Literal;
            Literal id = e.Item.FindControl("id") as Literal;
            Literal ValueNum = e.Item.FindControl("ValueNum") as Literal;
            Literal title = e.Item.FindControl("title") as Literal;
            if (topli != null && id != null && title != null)
            {
                // Only the first item writes the startup script, so the first tab's id is the one
                // selected on load.
                if (e.Item.ItemIndex == 0)
                    topText.Text = @"<script language='javascript' type='text/javascript'>
                    function OnBodyLoad(){SelectTab('','images/nav12.gif','" + id.Text + @"','');
                    window.setInterval('reinitRightIframe()', 300);}</script>";

                StringBuilder str = new StringBuilder();
                // Each tab gets the anchor id atop plus the row id and the image images/nav plus
                // ValueNum .gif, and it opens CorpNews.aspx. The single row gives atop1 and
                // images/nav1.gif.
                str.Append("<li><a id=\"atop"+id.Text+"\" name=\"topa\" href=\"javascript:;\" onclick=\"SelectTab('atop"+id.Text+"','','"+id.Text+"','CorpNews.aspx');\"><span style=\"background-image: url(images/nav"+ValueNum.Text+".gif);\"></span><p>"+title.Text+"</p></a></li>");
                topli.Text = str.ToString();
            }
        }
    }
}
