/*
 * A user control that only declares fields for child controls of types KeyWordsImageAds,
 * PublicAdv1 and PublicAdv2 from Web.Include.PublicInclude. Its Page_Load is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include
{
    public class RightKeyWordsImageAds : System.Web.UI.UserControl
    {
        protected Web.Include.PublicInclude.KeyWordsImageAds KeyWordsImageAds1;
        protected Web.Include.PublicInclude.PublicAdv1 PublicAdv11;
        protected Web.Include.PublicInclude.PublicAdv2 PublicAdv21;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
