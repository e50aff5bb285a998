/*
 * Shows the single content page selected by ValueNum in the query string. It sets two title labels
 * and the SEO title, and hands ValueNum to the SinglePageContent1 child control to render.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
namespace Web.Cn
{
    public partial class SinglePage : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int ValueNum = Util.ConvertToInt32(Request.QueryString["ValueNum"]);

                if (UserInfo_ID() > 0)
                {
                    try
                    {

                        // When no page matches, an empty CorpPage stands in. Its null Title
                        // concatenates as an empty string, so the labels show blank instead of
                        // throwing.
                        Model.CorpPage Entity = DAL.CorpPageService.Get_1(UserInfo_ID(), LanguageVersion, ValueNum) ?? new Model.CorpPage();
                        string Title = Entity.Title;
                        string imageurl = Util.GetFilePath("CorpPage", "0_" + Entity.ColumnsLocationImage_1, 1);

                        this.PageTitle.Text = Title;
                        this.PageTitle2.Text = Title;
                        SinglePageContent1.ValueNum = ValueNum;

                        // The SEO title is page title, keywords and optimizer title joined with
                        // underscores.
                        OptimizeTitle.Text = "<title>" + Title + "_" + GetOptimizerKeywords() + "_" + GetOptimizerTitle() + "</title>";

                    }
                    catch { }

                }
            }
        }
    }
}
