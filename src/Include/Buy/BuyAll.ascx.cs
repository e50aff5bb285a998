/*
 * User control with an empty load handler. Its A11, B11 and BuyRight1 child controls are declared
 * in the designer partial and are not set up in code here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include.Buy
{
    /// <summary>
    /// BuyAll
    /// </summary>
    public partial class BuyAll : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
