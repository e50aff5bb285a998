/*
 * Declares a user control that holds six CommonBuyWordList child controls as protected fields and
 * runs nothing of its own when the page loads.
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
    public class B1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// The page framework fills these fields from markup controls with matching IDs, so the
        /// numbering order here does not matter.
        /// </summary>
        protected CommonBuyWordList CommonBuyWordList2;
        protected CommonBuyWordList CommonBuyWordList1;
        protected CommonBuyWordList CommonBuyWordList3;
        protected CommonBuyWordList CommonBuyWordList4;
        protected CommonBuyWordList CommonBuyWordList5;
        protected CommonBuyWordList CommonBuyWordList6;

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
    }
}
