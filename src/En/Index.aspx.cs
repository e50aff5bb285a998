/*
 * Builds the site's home page on the first request: the title tag, a short company introduction
 * taken from stored page 2, and a product list in Rep2. Each section sits in its own empty catch,
 * so one failing part only blanks that part. During binding, each repeater item is given its
 * product image, with the full product name as alt text and a shortened name shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using DAL;
using Common;

namespace Web.En
{
    /// <summary>
    /// 会员用户的首页。
    /// </summary>
    public partial class Index : BasePage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                try
                {
                	// The title tag joins the optimizer title and keywords with "_".
                	OptimizeTitle.Text = "<title>"+GetOptimizerTitle()+"_"+GetOptimizerKeywords()+"</title>";
                }
                catch { }
                #region 公司简介 230字
                try
                {
                    // HTML is stripped before Util.SubString, so the 520 limit counts visible text
                    // and not markup.
                    string CorpPageContent=CorpPageService.Get_1( UserInfo_ID(),LanguageVersion,2).Content;

                    CorpPageContent = Util.ChearHTML(CorpPageContent);
                    CorpPageContent = Util.SubString(CorpPageContent, 520);
                    IndexCompany.Text = CorpPageContent;
                }
                catch { }
                #endregion

                #region 产品中心
                try
                {
                    // Products are listed for the current site and language, with the arguments 1
                    // and 8 passed as given.
                    Rep2.DataSource = CorpProductService.GetList_1(UserInfo_ID(), LanguageVersion, 1, 8);
                    Rep2.DataBind();
                }
                catch { }
                #endregion
            }
        }

        /// <summary>
        /// Reads the product id from the item's hidden "id" Literal and loads that product's image
        /// record; the image is filled in only when the item also has a non-empty Title.
        /// </summary>
        protected void Rep2_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal Images = e.Item.FindControl("Images") as Literal;
            Literal id = e.Item.FindControl("id") as Literal;
            if (Images != null && id != null)
            {
                try
                {
                    CorpProductImages CorpProductImages = CorpProductImagesService.Get_1(Util.ConvertToInt(id.Text), UserInfo_ID());
                    if (CorpProductImages != null)
                    {
                        // The stored image name is prefixed with "1_" before Util.GetFilePath
                        // builds its path.
                        string ImagFileName = Util.GetFilePath("CorpProductImages", "1_" + CorpProductImages.Images, 1);
                        Literal Title = e.Item.FindControl("Title") as Literal;
                        if (Title != null && Title.Text != "")
                        {
                            // The alt text uses the full, attribute-encoded name; the visible name
                            // is then cut by Util.SubString to 20.
                            Images.Text = "<img src=\"" + ImagFileName + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\" border=\"0\"  />";
                            Title.Text = Util.SubString(Title.Text, 20);
                        }


                    }
                }
                catch { }
            }
        }
    }
}
