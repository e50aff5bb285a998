/*
 * Renders a first-level business class page made of child controls. On first load it reads
 * BusinessClass1_ID from the query string. When the id is positive, it copies that class's title
 * into the page title literal and seven heading literals. An absent or non-positive id, or any
 * failure in the lookup, leaves every literal as the markup defines it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common;


namespace Web
{
    public class InfoTrade_Class1 : System.Web.UI.Page
    {
        protected Literal TitleStr;
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.InfoTrade_Class1.A1 A11;
        protected Web.Include.WebShutter WebShutter1;
        protected Literal BusinessClass1_Title;
        protected Web.Include.InfoTrade_Class1.BigInfoClassList BigInfoClassList1;
        protected Literal BusinessClass1_Title2;
        protected Web.Include.InfoTrade_Class1.SmallInfoClassList SmallInfoClassList1;
        protected Literal BusinessClass1_Title3;
        protected Web.Include.InfoTrade_Class1.BigInfoClassList BigInfoClassList2;
        protected Web.Include.AdvBanner AdvBanner1;
        protected Literal BusinessClass1_Title4;
        protected Web.Include.InfoTrade_Class1.SmallInfoClassList SmallInfoClassList2;
        protected Literal BusinessClass1_Title5;
        protected Web.Include.InfoTrade_Class1.BigInfoClassList BigInfoClassList3;
        protected Literal BusinessClass1_Title6;
        protected Web.Include.InfoTrade_Class1.SmallInfoClassList SmallInfoClassList3;
        protected Literal BusinessClass1_Title7;
        protected Web.Include.InfoTrade_Class1.BigInfoClassList BigInfoClassList4;
        protected Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected Web.Include.Bottom Bottom1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    if (BusinessClass1_ID > 0)
                    {
                        // A single lookup supplies the title for all eight literals, so a class
                        // with no row reaches the catch before any literal is set.
                        string Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        TitleStr.Text = Title;
                        BusinessClass1_Title.Text = Title;
                        BusinessClass1_Title2.Text = Title;
                        BusinessClass1_Title3.Text = Title;
                        BusinessClass1_Title4.Text = Title;
                        BusinessClass1_Title5.Text = Title;
                        BusinessClass1_Title6.Text = Title;
                        BusinessClass1_Title7.Text = Title;
                    }
                }
                catch
                {
                }

            }
        }
    }
}
