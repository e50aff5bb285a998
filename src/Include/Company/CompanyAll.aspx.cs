/*
 * The page class only declares fields for child controls of types A1, B1, C1 and CompanyRight. Its
 * Page_Load is empty. CreateHTML fetches this page to save it as a static file.
 */
#region Using

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

#endregion

namespace Web.Include.Company
{
    public class CompanyAll1 : System.Web.UI.Page
    {
        protected A1 A11;
        protected B1 B11;
        protected C1 C11;
        protected CompanyRight CompanyRight1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
