/*
 * On the first request only, binds a repeater to the list that RegionProvinceService.GetList_1
 * returns for 219. Any error is ignored, so the control renders without rows instead of failing
 * its page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace Web.Include.Company
{
    public class B1 : System.Web.UI.UserControl
    {
        protected Repeater Rep1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // Both the data call and the binding are inside the try, so a failure in either
                // one is swallowed silently.
                try
                {
					Rep1.DataSource=DAL.RegionProvinceService.GetList_1(219);
					Rep1.DataBind();
                }
                catch { }
            }
        }
    }
}
