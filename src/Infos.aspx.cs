/*
 * Page class that declares its form and three included controls, and runs nothing when it loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace Web
{
    public class Infos : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.Info.InfoAll InfoAll1;
        protected Web.Include.Bottom Bottom1;

        /// <summary>
        /// Empty, so the page's content comes only from its markup and included controls.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
