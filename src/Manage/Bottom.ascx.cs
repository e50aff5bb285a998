/*
 * Calls CheckSession.SessionCheck on every load of this control, postbacks included.
 */
using System;
using System.Web;
using Common;

namespace Web.Manage
{
    public partial class Bottom : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            CheckSession.SessionCheck();
        }
        
    }
}
