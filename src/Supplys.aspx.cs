/*
 * Page_Load is empty, so nothing on this page is set from code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DAL;
using Model;
using Common;
using System.Web.UI.HtmlControls;

namespace Web
{
    public partial class Supplys : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
