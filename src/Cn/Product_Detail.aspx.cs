/*
 * When the page first loads, this shows one product chosen by the UserInfo_ID and id in the query
 * string. It fills in the body, the HTML-encoded title, the short description, a picture linked to
 * a larger one, a breadcrumb of up to three class levels and the page title tag. Each class level
 * found overwrites the class heading, so the deepest of levels one and two wins. Each optional
 * part has its own empty catch. A failed product lookup leaves all of these controls unset.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;
using System.Text;
using Common;

namespace Web.Cn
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
        protected Web.Cn.Include.Bottom Bottom1;

        #region 页面初始化
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int UserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
                int ID = Util.ConvertToInt32(Request.QueryString["id"]);
                // Default keyword text, taken from inserted title 201. It is kept when no class
                // name replaces it.
                string seoKeywords = GetInsertTitle(201);
                Hashtable HideValue = UserInfoService.GetHideValue(Model.TableEnum.Table.System_Product.ToString(), UserInfo_ID);
                // Both IDs must be positive. Otherwise the product controls keep their markup
                // content.
                if (UserInfo_ID > 0 && ID > 0)
                {
                    try
                    {
                        Model.CorpProduct CorpProductModel = CorpProductService.Get_1(ID, UserInfo_ID);
                        //内容
                        Content.Text = CorpProductModel.Content;

                        //标题
                        Title.Text = HttpUtility.HtmlEncode(CorpProductModel.Title);

                        //简介
                        SimpleDescription.Text = CorpProductModel.SimpleDescription;

                        //产品分类
                        ProductClassTitle.Text = GetInsertTitle(201);
                        try
                        {
                            Model.CorpProductImages CorpProductImagesModel = CorpProductImagesService.Get_1(ID, UserInfo_ID);
                            if (CorpProductImagesModel != null)
                            {
                                // The same stored image name is used with the prefix 3_ for the
                                // inline picture and 0_ for the link target.
                                string images = Util.GetFilePath("CorpProductImages", "3_" + CorpProductImagesModel.Images, 1);
                                Images.Text = "<img src=\"" + images + "\" border=\"0\"  />";

                                string bigimg = Util.GetFilePath("CorpProductImages", "0_" + CorpProductImagesModel.Images, 1);
                                ViewBigImg.NavigateUrl = bigimg;
                            }
                        }
                        catch
                        { }
                        StringBuilder strPath = new StringBuilder();
                        int CorpProductClass1_ID = CorpProductModel.CorpProductClass1_ID;
                        // A level-one class sets the heading and makes the keyword text just its
                        // own name.
                        if (CorpProductClass1_ID > 0)
                        {
                            try
                            {
                                string class1name = CorpProductClass1Service.Get_1(CorpProductClass1_ID, UserInfo_ID).Title;
                                string class1link = "<a href='/Cn/Product.aspx?CorpProductClass1_ID=" + CorpProductClass1_ID + "&UserInfo_ID=" + UserInfo_ID + "'>" + class1name + "</a>";
                                strPath.Append("<em>&gt;&gt;</em>" + class1link);
                                ProductClassTitle.Text = class1name;
                                seoKeywords = class1name;
                            }
                            catch
                            { }
                        }

                        // The level-two link carries both class IDs. The keyword becomes level two
                        // joined to level one, so classes "Tools" and "Drills" give
                        // "Drills_Tools".
                        int CorpProductClass2_ID = CorpProductModel.CorpProductClass2_ID;
                        if (CorpProductClass2_ID > 0)
                        {
                            try
                            {
                                // This reads UserInfo_ID again from the query string; it is the
                                // same number parsed above.
                                string class2name = CorpProductClass2Service.Get_1(CorpProductClass2_ID, Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;

                                string class2link = "<a href='/Cn/Product.aspx?CorpProductClass1_ID=" + CorpProductClass1_ID + "&CorpProductClass2_ID=" + CorpProductClass2_ID + "&UserInfo_ID=" + UserInfo_ID + "'>" + class2name + "</a>";
                                strPath.Append("<em>&gt;&gt;</em>" + class2link);
                                ProductClassTitle.Text = class2name;
                                seoKeywords = class2name + "_" + seoKeywords;
                            }
                            catch
                            { }
                        }
                        // Level three only adds a breadcrumb link. The heading and keywords stay
                        // at level two. Its link also repeats the level one and level two IDs,
                        // even when they are 0.
                        int CorpProductClass3_ID = CorpProductModel.CorpProductClass3_ID;
                        if (CorpProductClass3_ID > 0)
                        {
                            try
                            {
                                strPath.Append("<em>&gt;&gt;</em><a href='/Cn/Product.aspx?CorpProductClass1_ID=" + CorpProductClass1_ID + "&CorpProductClass2_ID=" + CorpProductClass2_ID + "&CorpProductClass3_ID=" + CorpProductClass3_ID + "&UserInfo_ID=" + UserInfo_ID + "'>"
                                    + CorpProductClass3Service.Get_1(CorpProductClass3_ID, Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title + "</a>");
                            }
                            catch
                            { }
                        }
                        try
                        {
                            // For example, a product "Drill X" under Tools and Drills gives "Drill
                            // X_Drills_Tools_" followed by GetOptimizerTitle().
                            OptimizeTitle.Text = "<title>" + HttpUtility.HtmlEncode(CorpProductModel.Title) + "_" + seoKeywords + "_" + GetOptimizerTitle() + "</title>";
                        }
                        catch { }
                        // The breadcrumb ends with the text of inserted title 208 after any class
                        // links. It is still written when no class resolved.
                        PathLink.Text = strPath.ToString() + "<em>&gt;&gt;</em>" + GetInsertTitle(208);


                    }
                    catch { }
                }
            }
        }
        #endregion


    }
}
