/*
 * Container control that declares the WebBusinessClass, AdvWord and AdvImage child controls as
 * fields, with an empty Page_Load and no logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include.Supply
{
    public class E1 : System.Web.UI.UserControl
    {
        protected WebBusinessClass WebBusinessClass1;
        protected AdvWord AdvWord1;
        protected AdvImage AdvImage1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
