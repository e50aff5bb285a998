/*
 * Code-behind for a page with no logic of its own: Page_Load is empty, so rendering is left to its
 * form and the Top1 and Bottom1 include controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web
{
    /// <summary>
    /// 鍗曢〉闈㈡搷浣?-----閫氳繃璇烘兂娴嬭瘯
    /// </summary>
    public partial class BBS : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
