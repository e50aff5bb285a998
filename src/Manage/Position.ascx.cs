/*
 * Writes a position text into the posi literal on the first request. It is made of a prefix chosen
 * from the query string followed by Text, which the hosting page supplies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Manage
{
    public partial class Position : System.Web.UI.UserControl
    {
        private string text;
        protected Literal posi;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Default prefix; a non-blank CorpBackSectionsClass2_ID query value replaces it
                // with an empty string, leaving only Text.
                string str = "管理";
                if (Request.QueryString["CorpBackSectionsClass2_ID"] != null && Request.QueryString["CorpBackSectionsClass2_ID"].Trim() != "")
                {
                    int CorpBackSectionsClass2_ID = Common.Util.IsInt2(Request.QueryString["CorpBackSectionsClass2_ID"]);
                    try
                    {
                        str = "";
                    }
                    catch
                    {

                    }
                }
                if (Request.QueryString["CorpBackSectionsClass3_ID"] != null && Request.QueryString["CorpBackSectionsClass3_ID"].Trim() != "")
                {

                }
                // Text is read here during Page_Load, so the host must set it before this control
                // loads.
                posi.Text = str + Text;
            }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
    }
}
