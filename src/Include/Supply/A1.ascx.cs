/*
 * An empty user control code-behind whose load handler does no work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Web.Include.Supply
{
	public class A1 : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
