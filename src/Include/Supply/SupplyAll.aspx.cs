/*
 * Page class that declares seventeen child controls as protected fields and runs nothing on load,
 * so all its output comes from those controls and its markup.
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
    public class SupplyAll1 : System.Web.UI.Page
    {
        /// <summary>
        /// The page framework assigns these fields from markup controls with matching IDs, so a
        /// renamed ID must be renamed here too.
        /// </summary>
        protected A1 A11;
        protected B1 B11;
        protected B2 B21;
        protected B3 B31;
        protected C1 C11;
        protected C2 C21;
        protected C3 C31;
        protected D1 D11;
        protected E1 E11;
        protected F1 F11;
        protected G1 G11;
        protected H1 H11;
        protected I1 I11;
        protected J1 J11;
        protected MemberRights MemberRights1;
        protected L1 L11;
        protected M1 M11;

        /// <summary>
        /// Empty, so no step depends on the order in which the child controls load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
