/*
 * Passes the TableId set by the host page on to the child BusinessTextAds1 control on every load,
 * postbacks included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.Include
{
    public partial class RightBusinessAdv : System.Web.UI.UserControl
    {
        private int tableId;

        public int TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            BusinessTextAds1.TableId = tableId;
            
        }
    }
}
