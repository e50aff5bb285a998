/*
 * Holds the top banner slot; the AdvBanner child renders itself, and this control adds no logic of
 * its own.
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
    /// <summary>
    /// 顶部横幅
    /// </summary>
    public partial class J1 : System.Web.UI.UserControl
    {
        protected AdvBanner AdvBanner1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
