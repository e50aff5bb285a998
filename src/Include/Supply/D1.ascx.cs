/*
 * Page_Load is empty, so nothing is set from code when the control loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.Include.Supply
{
    public partial class D1 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
