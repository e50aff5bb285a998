/*
 * Shows image ads for one first-level business class, resolved from whichever query-string
 * parameter is present. A second-level id yields its parent directly, and a third-level id goes
 * through its second-level parent. If both are absent, the product named by id and UserInfo_ID is
 * tried. Once a positive first-level id is found, its title is shown and Rep1 is bound; each row
 * then shortens its title, hides itself after its end date, and turns its file name into a linked
 * 78x78 thumbnail. Errors during loading are swallowed and leave the control empty.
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
using DAL;

namespace Web.Include.PublicInclude
{
    public partial class BusinessImageAds : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    int BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    int BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

                    BusinessClass2 iBusinessClass2;
                    // A positive second-level id wins over a third-level id and overwrites any
                    // first-level id from the query string. For example,
                    // BusinessClass1_ID=3&BusinessClass2_ID=12 uses the stored parent of class 12,
                    // not 3.
                    if (BusinessClass2_ID > 0)
                    {

                        iBusinessClass2 = BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = iBusinessClass2.BusinessClass1_ID;

                    }
                    else if (BusinessClass3_ID > 0)
                    {


                        // The third-level path takes two lookups: first the class3 record for its
                        // BusinessClass2_ID, then that class2 record for its BusinessClass1_ID.
                        BusinessClass3 iBusinessClass3 = BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");

                        iBusinessClass2 = BusinessClass2Service.Get_9(iBusinessClass3.BusinessClass2_ID, "BusinessClass1_ID");
                        BusinessClass1_ID = iBusinessClass2.BusinessClass1_ID;

                        BusinessClass2_ID = iBusinessClass3.BusinessClass2_ID;


                    }

                    // This is the fallback for requests that carry only a product id and owner.
                    // Its own try means a failed product lookup leaves BusinessClass1_ID at its
                    // earlier value instead of aborting the whole load.
                    if (BusinessClass1_ID <= 0)
                    {
                        try
                        {
                            int ProductId = Util.ConvertToInt(Request.QueryString["id"]);
                            int UserInfoId = Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
                            CorpProduct model = CorpProductService.Get_9(ProductId, UserInfoId, "BusinessClass1_ID");
                            BusinessClass1_ID = model.BusinessClass1_ID;
                        }
                        catch
                        {
                        }
                    }

                    // Nothing is shown unless one of the paths above produced a positive id.
                    if (BusinessClass1_ID > 0)
                    {
                        BusinessClass1Title.Text = BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        Rep1.DataSource = BusinessImageAdsService.GetList_1(BusinessClass1_ID);
                        Rep1.DataBind();
                    }





                }
                catch { }

            }

        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal TitleColor = e.Item.FindControl("TitleColor") as Literal;
            // The title is shortened here before it is reused as the link's title attribute
            // further down, so this step must stay first.
            if (Title != null && Title.Text != "")
            {
                Title.Text = Util.SubString(Title.Text, 14);
            }



            Literal EndDate = e.Item.FindControl("EndDate") as Literal;
            // A row whose EndDate parses to a time earlier than now has its DivView hidden, e.g.
            // an end date of yesterday. A date that does not parse throws into the empty catch and
            // leaves the row visible.
            if (EndDate != null && EndDate.Text.Trim() != "")
            {
                try
                {
                    if (Convert.ToDateTime(EndDate.Text) < DateTime.Now)
                    {
                        HtmlGenericControl DivView = e.Item.FindControl("DivView") as HtmlGenericControl;
                        DivView.Visible = false;
                    }
                }
                catch { }
            }

            Literal FileName = e.Item.FindControl("FileName") as Literal;
            Literal Url = e.Item.FindControl("Url") as Literal;
            // Util.GetFilePath with the BusinessImageAds key gives the image path. The link target
            // goes through WebUtil.HrefValue, the title and src are attribute-encoded, and a
            // broken image falls back to /Images/NoImg.gif.
            if (FileName != null && FileName.Text != "")
            {
                string Img = Util.GetFilePath("BusinessImageAds", FileName.Text, 1);

                FileName.Text = "<a href=\"" + WebUtil.HrefValue(Url.Text) + "\" target=\"_blank\" title=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\"><img src=\"" + HttpUtility.HtmlAttributeEncode(Img) + "\" border=\"0\" onerror=\"javascript:this.src='/Images/NoImg.gif'\" width=\"78\" height=\"78\"></a>";
            }



        }


    }
}
