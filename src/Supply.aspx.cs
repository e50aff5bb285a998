/*
 * Page with no code-behind logic; its form, Top1 and BottomIndex1 fields are declared in the class
 * itself rather than in a designer file.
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
    public class Supply : System.Web.UI.Page
    {
        /// <summary>
        /// These protected fields must match the control ids in the markup for ASP.NET to wire them
        /// up.
        /// </summary>
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.BottomIndex BottomIndex1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
