/*
 * Page that hosts the A1, WebShutter, B2, B3 and C1 controls and adds no logic of its own.
 */
using System;
using System.Web; 
using System.Web.UI; 

namespace Web.Include.Info
{
    public partial class InfoAll1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
