/*
 * Puts the decoded search Title, HTML-encoded and followed by an underscore, into the TitleStr
 * literal on first load. The search controls in the page markup do the listing.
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
namespace Web
{
    public partial class Supply_Search : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string Title = Util.ChineseUrlDecode(Request.QueryString["Title"]);
                // HtmlEncode returns null for a null title, so a missing Title gives just "_".
                this.TitleStr.Text = HttpUtility.HtmlEncode(Title) + "_";
            }
        }
    }
}
