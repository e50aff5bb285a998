/*
 * Code-behind for a side panel whose Page_Load is empty; its output comes from the NewBuy, HowBuy
 * and two PublicAdv child controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Web.Include
{
    /// <summary>
    /// 閲囪喘棣栭〉鍙冲崟
    /// </summary>
    public partial class BuyRight : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
