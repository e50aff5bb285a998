/*
 * Fills Rep1 from BusinessClass1Service.GetList_1 on the first request only. Postbacks do not
 * rebind it, and any exception is swallowed, leaving the list empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using Model;

namespace Web.Include.Info
{
    public partial class A1 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    Rep1.DataSource = DAL.BusinessClass1Service.GetList_1();
                    Rep1.DataBind();
                }
                catch { }
            }
        }
    }
}
