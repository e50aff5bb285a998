/*
 * This is a container for the shutter and single-page content controls. Its load handler is empty,
 * so the child controls do all the rendering.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Cn.Include
{
    public class Index_Left : BaseControl
    {
        protected Shutter Shutter1;
        protected SinglePageContent SinglePageContent1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }

}
