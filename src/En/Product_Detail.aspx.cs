/*
 * Shows one product selected by the query's UserInfo_ID and id, both of which must be positive. It
 * fills the content, the encoded title and the description, plus the product image and a link to
 * its larger file. It builds a breadcrumb of up to three class levels, each linking to
 * /En/Product.aspx with the ids above it. Class 1 and 2 titles also set ProductClassTitle and feed
 * the title tag. Nested try blocks let the image, each class level and the title fail on their
 * own; a failure loading the product itself leaves the page unfilled.
 */
using System;
using System.Web.UI.WebControls;
using System.Text;
using System.Collections;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Model;

namespace Web.En
{
    public class Product_Detail : BasePage
    {
        protected System.Web.UI.WebControls.Literal OptimizeTitle;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Web.En.Include.Top Top1;
        protected Web.En.Include.Product_Left Product_Left1;
        protected System.Web.UI.WebControls.Literal PathLink;
        protected System.Web.UI.WebControls.HyperLink ViewBigImg;
        protected System.Web.UI.WebControls.Literal Images;
        protected System.Web.UI.WebControls.Literal Title;
        protected System.Web.UI.WebControls.Literal ProductClassTitle;
        protected System.Web.UI.WebControls.Literal SimpleDescription;
        protected System.Web.UI.WebControls.Literal Content;
        protected Web.En.Include.Bottom Bottom1;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (!IsPostBack)
            {
                int UserInfo_ID = Common.Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
                int id = Common.Util.ConvertToInt32(Request.QueryString["id"]);
                // Default SEO segment, replaced by the class 1 title and then prefixed by the
                // class 2 title below.
                string OriginalOptimizeTitle = BasePage.GetInsertTitle(201);

                Hashtable HideValue = DAL.UserInfoService.GetHideValue(Model.TableEnum.Table.CorpProduct.ToString(), UserInfo_ID);
                
                // If either id is 0 or less, nothing is filled.
                if (UserInfo_ID > 0 && id > 0)
                {
                    try
                    {
                        Model.CorpProduct Model= DAL.CorpProductService.Get_1(id, UserInfo_ID);
                        Content.Text = Model.Content;
                        Title.Text = System.Web.HttpUtility.HtmlEncode(Model.Title);
                        SimpleDescription.Text = Model.SimpleDescription;
                        // Starts as insert title 201 and is overwritten by the class 1 title, then
                        // the class 2 title, when they load.
                        ProductClassTitle.Text = BasePage.GetInsertTitle(201);

                        try
                        {
                            Model.CorpProductImages modelimgs = DAL.CorpProductImagesService.Get_1(id, UserInfo_ID);
                            if (modelimgs != null)
                            { 
                                // For stored image "p.jpg", the page shows 3_p.jpg and ViewBigImg
                                // links to 0_p.jpg.
                                string imageUrl = Common.Util.GetFilePath("CorpProductImages", "3_"+modelimgs.Images, 1);
                                Images.Text = "<img src=\"" + imageUrl + "\" border=\"0\"  />";
                                string bigImageUrl = Common.Util.GetFilePath("CorpProductImages", "0_" + modelimgs.Images, 1);
                                ViewBigImg.NavigateUrl = bigImageUrl;
                            }
                        }
                        catch { }
                        StringBuilder PathText = new StringBuilder();
                        int CorpProductClass1_ID = Model.CorpProductClass1_ID;
                        if (CorpProductClass1_ID > 0)
                        {
                            try
                            {
                                string Title = DAL.CorpProductClass1Service.Get_1(CorpProductClass1_ID, UserInfo_ID).Title;
                                string class1link = "<a href='/En/Product.aspx?CorpProductClass1_ID=" + CorpProductClass1_ID + "&UserInfo_ID=" + UserInfo_ID + "'>" + Title + "</a>";
                                PathText.Append("<em>&gt;&gt;</em>"+ class1link);
                                ProductClassTitle.Text = Title;
                                // With class 1 "Tools", the SEO segment becomes "Tools".
                                OriginalOptimizeTitle = Title;
                            }
                            catch { }
                        }
                        int CorpProductClass2_ID = Model.CorpProductClass2_ID;
                        if (CorpProductClass2_ID > 0)
                        {
                            try
                            {
                                // The class 2 and 3 lookups read UserInfo_ID from the query string
                                // again, which gives the same value as the local.
                                string Title = DAL.CorpProductClass2Service.Get_1(CorpProductClass2_ID, Common.Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;
                                string class2link= "<a href='/En/Product.aspx?CorpProductClass1_ID=" + CorpProductClass1_ID + "&CorpProductClass2_ID=" + CorpProductClass2_ID + "&UserInfo_ID=" + UserInfo_ID + "'>" + Title + "</a>";
                                PathText.Append("<em>&gt;&gt;</em>" + class2link);
                                ProductClassTitle.Text = Title;
                                // With class 2 "Drills" after class 1 "Tools", the segment becomes
                                // "Drills_Tools".
                                OriginalOptimizeTitle = Title + "_" + OriginalOptimizeTitle;
                            }
                            catch { }
                        }
                        int CorpProductClass3_ID = Model.CorpProductClass3_ID;
                        if (CorpProductClass3_ID > 0)
                        {
                            try
                            {
                            // Class 3 only adds a breadcrumb link; its title changes neither
                            // ProductClassTitle nor the title tag.
                            PathText.Append("<em>&gt;&gt;</em><a href='/En/Product.aspx?CorpProductClass1_ID=" + CorpProductClass1_ID + "&CorpProductClass2_ID=" + CorpProductClass2_ID + "&CorpProductClass3_ID=" + CorpProductClass3_ID + "&UserInfo_ID=" + UserInfo_ID + "'>" + DAL.CorpProductClass3Service.Get_1(CorpProductClass3_ID, Common.Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title + "</a>");
                            }
                            catch { }
                        }
                        try
                        {
                            // For product "Bit" under Tools and Drills, the tag is
                            // <title>Bit_Drills_Tools_ followed by the optimizer title and
                            // </title>.
                            OptimizeTitle.Text = "<title>" + System.Web.HttpUtility.HtmlEncode(Model.Title) + "_" + OriginalOptimizeTitle + "_" + BasePage.GetOptimizerTitle() + "</title>";
                        }
                        catch { }
                        // The breadcrumb ends with insert title 208 as plain text after the class
                        // links.
                        PathLink.Text = PathText.ToString()+"<em>&gt;&gt;</em>"+ GetInsertTitle(208);
                    }
                    catch { }
                }
            }
        }
    }
}
