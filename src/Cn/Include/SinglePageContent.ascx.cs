/*
 * Shows the body of one stored page, chosen by the UserInfo_ID query value, the control's
 * LanguageVersion and ValueNum, and writes its Content into a Literal as stored markup.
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
namespace Web.Cn.Include
{
    public partial class SinglePageContent : BaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int UserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);

                Model.CorpPage model = DAL.CorpPageService.Get_1(UserInfo_ID, LanguageVersion, ValueNum);
                // When no page matches, the Literal keeps its empty default.
                if (model == null)
                {

                    return;
                }
                this.SinglePage_Content.Text = model.Content;
            }

        }

        private int valueNum;

        /// <summary>
        /// The hosting page must set this before Page_Load runs, or the default of 0 is used.
        /// </summary>
        public int ValueNum
        {
            get { return valueNum; }
            set { valueNum = value; }
        }
    }
}
