/*
 * A management page that only hosts a form and a Right control; its empty Page_Load leaves all
 * content to that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Manage
{
    public class Right1 : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Right Right2;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
