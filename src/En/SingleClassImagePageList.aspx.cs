/*
 * Shows the images of one single-class-image category, picked by
 * CorpSingleClassImageClass1_ValueNum in the query string. Page_Load reads the class title into
 * two labels and the SEO title, then binds Rep1 to the class's images. Rep1_ItemDataBound looks up
 * each row's record and writes its img tag. The title and list blocks are separate tries, so a
 * failed title lookup still lets the images show.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
using Model;

namespace Web.En
{
    public partial class SingleClassImagePageList : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int CorpSingleClassImageClass1_ValueNum = Util.ConvertToInt(Request.QueryString["CorpSingleClassImageClass1_ValueNum"]);
                try
                {
                    // Only the Title column is requested. If no class matches, reading .Title
                    // throws and all three titles stay unset.
                    string Title = DAL.CorpSingleClassImageClass1Service.Get_9(CorpSingleClassImageClass1_ValueNum, LanguageVersion, UserInfo_ID(), "Title").Title;
                    ClassImagePageTitle.Text = Title;
                    ClassImagePageTitle2.Text = Title;

                    try
                    {
                        OptimizeTitle.Text = "<title>" + Title + "_" + GetOptimizerKeywords() + "_" + GetOptimizerTitle() + "</title>";
                    }
                    catch { }

                }
                catch { }

                try
                {
                    // The last argument here is 30, where the Cn side panel control passes 10 for
                    // the same call.
                    this.Rep1.DataSource = DAL.CorpSingleClassImageService.GetList_2(LanguageVersion, CorpSingleClassImageClass1_ValueNum, UserInfo_ID(),30);
                    this.Rep1.DataBind();
                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal images = e.Item.FindControl("images") as Literal;
            Literal id = e.Item.FindControl("id") as Literal;

            if (images != null && id != null)
            {
                try
                {

                    Model.CorpSingleClassImage Entity = DAL.CorpSingleClassImageService.Get_1(Util.ConvertToInt(id.Text), LanguageVersion, UserInfo_ID());
                    if (Entity != null)
                    {
                        // The "2_" prefix picks the stored file variant. The alt text comes from
                        // the row's Title literal, attribute-encoded, and a missing literal throws
                        // into the catch, leaving images empty.
                        string Url = Util.GetFilePath("CorpSingleClassImage", "2_" + Entity.Images, 1);
                        Literal Title = e.Item.FindControl("Title") as Literal;
                        images.Text = "<img src=\"" + Url + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\" border=\"0\"  />";
                    }
                }
                catch { }
            }
        }
    }
}
