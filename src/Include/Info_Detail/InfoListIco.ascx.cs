/*
 * Binds a repeater of column entries for the info record named by the query-string id. The
 * record's BusinessClass1_ID and the WebColumnsClass2_ID property together select the list. Each
 * bound row then has its title shortened and HTML-encoded, and wrapped in a colored font tag when
 * a color is given. Any failure during loading leaves the repeater unbound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Model;
using Common;

namespace Web.Include.Info_Detail
{
    public partial class InfoListIco : System.Web.UI.UserControl
    {
        private int webColumnsClass2_ID;

        /// <summary>
        /// Page_Load reads the backing field on the first request, so this must be set before then;
        /// if it is never set it stays 0.
        /// </summary>
        public int WebColumnsClass2_ID
        {
            get
            {

                return webColumnsClass2_ID;
            }
            set
            {
                webColumnsClass2_ID = value;

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // Only the first request binds the list.
            if (!IsPostBack)
            {
                try
                {
                    int Info_ID = Util.ConvertToInt(Request.QueryString["id"]);
                    // If this lookup or any later step throws, the empty catch leaves Rep1
                    // unbound.
                    Model.Info Info = InfoService.Get_9(Info_ID, "BusinessClass1_ID");
                    int BusinessClass1_ID = Info.BusinessClass1_ID;


                    Rep1.DataSource = WebColumnsInfoService.GetList_3(webColumnsClass2_ID, BusinessClass1_ID, 5, "id,Title,Url,TitleColor,TextValue");
                    Rep1.DataBind();
                }
                catch
                { }
            }

        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            // The title is cut with Util.SubString(…, 48) and HTML-encoded, and the color is
            // attribute-encoded into the style. For example, TitleColor "red" wraps the encoded
            // title in a font tag styled color:red, while an empty color gives the bare encoded
            // title.
            if (Title != null && Title.Text != "")
            {
                if (TitleColor != null && TitleColor.Text != "")
                {
                    Title.Text = "<font style=\"color:" + HttpUtility.HtmlAttributeEncode(TitleColor.Text) + "\">" + HttpUtility.HtmlEncode(Util.SubString(Title.Text, 48)) + "</font>";

                }
                else
                {

                    Title.Text = HttpUtility.HtmlEncode(Util.SubString(Title.Text, 48));
                }
            }

        }


    }
}
