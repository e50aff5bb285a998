/*
 * Lists the product's first-level classes with images and short descriptions. Page_Load sets the
 * SEO title with the 201 title, then binds Rep1 to the classes' id, Title and Images columns.
 * Rep1_ItemDataBound makes two more lookups per row: one for the description text and one for the
 * image file name. Each lookup sits in its own try, so one can fail without blanking the other.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using Model;
using System.Collections;
namespace Web.En
{
    public partial class ProductClass1 : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {

                    OptimizeTitle.Text = "<title>" + GetInsertTitle(201) + "_" + GetOptimizerKeywords() + "_" + GetOptimizerTitle() + "</title>";
                    
                }
                catch { }

                try
                {
                    this.Rep1.DataSource = DAL.CorpProductClass1Service.GetList_9(UserInfo_ID(), LanguageVersion, "id,Title,Images");
                    this.Rep1.DataBind();
                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal images = e.Item.FindControl("images") as Literal;
            Literal id = e.Item.FindControl("id") as Literal;
            Literal content = e.Item.FindControl("TxtContent") as Literal;

            // The description is skipped when the id literal is empty, but the image block further
            // down does not check for an empty id.
            if (id != null && id.Text != "" && content != null)
            {
                try
                {
                    Hashtable htb = DAL.CorpProductClass1Service.Get_0(Util.ConvertToInt(id.Text), UserInfo_ID());
                    string newContent = Util.ConvertToString(htb["TxtContent"]);
                    // The description is shortened with Util.SubString at 100.
                    content.Text = Util.SubString(newContent, 100);                   
                }
                catch { }
            }

            if (images != null && id != null)
            {
                try
                {

                    Model.CorpProductClass1 Entity = DAL.CorpProductClass1Service.Get_1(Util.ConvertToInt(id.Text), UserInfo_ID());
                    if (Entity != null)
                    {
                        // The "2_" prefix selects the stored file variant, and Util.GetFilePath
                        // turns it into a URL under CorpProductClass1.
                        string Url = Util.GetFilePath("CorpProductClass1", "2_" + Entity.Images, 1);
                        Literal Title = e.Item.FindControl("Title") as Literal;
                        images.Text = "<img src=\"" + Url + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\" border=\"0\"  />";
                    }
                }
                catch { }
            }
        }
    }
}
