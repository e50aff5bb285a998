/*
 * Holds the child controls of an info page; the load handler does nothing, so all content comes
 * from those controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.Include.Info
{
    public class InfoAll : System.Web.UI.UserControl
    {
        protected A1 A11;
        protected WebShutter WebShutter1;
        protected B2 B21;
        protected B3 B31;
        protected C1 C11;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
