/*
 * Lists one user's products in a paged repeater, filtered by product class level, status or a
 * title search taken from the query string. On the first load it sets the page title and heading,
 * builds the class breadcrumb, applies the user's page size and gives the pager its record count.
 * ChangePage rebinds the repeater for the pager's current page, fetching rows with the same
 * where() filter. Each item gets its thumbnail by product ID and a clearing element after every
 * fifth item, and most lookups sit in empty catches, so a failed query just leaves that piece
 * blank.
 */
#region Using Directives

using System;
using System.Text;
using System.Collections;


using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Common;
using DAL;
using Model;
using Web.UI;
using Wuqi.Webdiyer;
#endregion

namespace Web.Cn
{
    public class Product : BasePage
    {
        protected Literal OptimizeTitle;
        protected HtmlForm form1;
        protected Web.En.Include.Top Top1;
        protected Web.En.Include.Product_Left Product_Left1;
        protected Literal ProductClassTitle;
        protected Literal PathLink;
        protected Repeater Rep1;
        protected AspNetPager pager;
        protected Web.Cn.Include.Bottom Bottom1;

        protected void Page_Load(Object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // The title is built from the most specific class outward: a class1 title
                    // replaces the default, and a class2 title is prefixed with '_'. Example:
                    // class1 'Pumps' and class2 'Valves' give <title>Valves_Pumps_ followed by
                    // GetOptimizerTitle().
                    string seoTitle = GetInsertTitle(201);

                    if (!string.IsNullOrEmpty(Request.QueryString["CorpProductClass1_ID"]))
                    {
                        seoTitle = DAL.CorpProductClass1Service.Get_1(Util.ConvertToInt(Request.QueryString["CorpProductClass1_ID"]), Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;
                    }
                    if (!string.IsNullOrEmpty(Request.QueryString["CorpProductClass2_ID"]))
                    {
                        seoTitle = 
                            DAL.CorpProductClass2Service.Get_1(Util.ConvertToInt(Request.QueryString["CorpProductClass2_ID"]), Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title + "_"
                            + seoTitle;
                    }
                    // Any exception in the lookups above skips this assignment, so OptimizeTitle
                    // keeps its markup value.
                    this.OptimizeTitle.Text = "<title>" + seoTitle +"_"+ GetOptimizerTitle() + "</title>";
                }
                catch { }
                // Default heading; PageLoad overwrites it with the class1 name when a class1 ID
                // resolves.
                ProductClassTitle.Text = GetInsertTitle(201);
                PageLoad();
                // The total uses the same where() filter as BindData, so the pager's page count
                // matches the rows fetched per page.
                pager.RecordCount = DAL.CorpProductService.RecordCount(where());
            }

        }
        /// <summary>
        /// The breadcrumb is built only for class browsing; a txtTitle search or a
        /// CorpProductStatus_ID request leaves PathLink unset. The page size below is applied in
        /// every case.
        /// </summary>
        private void PageLoad()
        {
            if (Request.QueryString["txtTitle"] != null)
            {
            }
            else if (Request.QueryString["CorpProductStatus_ID"] != null)
            {
                int statusId = Util.ConvertToInt32(Request.QueryString["CorpProductStatus_ID"]);
                string statusTitle = DAL.CorpProductStatusService.Get_1(statusId, LanguageVersion, UserInfo_ID()).Title;
            }
            else
            {

                StringBuilder builder = new StringBuilder();
                int class1id = Util.ConvertToInt32(Request.QueryString["CorpProductClass1_ID"]);
                // Each level is looked up in its own try, so an unresolvable ID drops only that
                // crumb. Class1 and class2 become links back to this page, and class3 is plain
                // text.
                if (class1id > 0)
                {
                    try
                    {
                        string class1name = DAL.CorpProductClass1Service.Get_1(class1id, Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;
                        ProductClassTitle.Text = class1name;
                        builder.Append("<em>&gt;&gt;</em><a href='/" + BasePage.Folder + "/Product.aspx?CorpProductClass1_ID=" + class1id + "&UserInfo_ID=" + UserInfo_ID() + "'>" + class1name + "</a>");
                    }
                    catch { }
                }

                int class2id = Util.ConvertToInt32(Request.QueryString["CorpProductClass2_ID"]);
                if (class2id > 0)
                {
                    try
                    {
                        string class2name = DAL.CorpProductClass2Service.Get_1(class2id, Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;
                        // The class2 link repeats class1id, so following it keeps both class
                        // filters.
                        builder.Append("<em>&gt;&gt;</em><a href='/" + BasePage.Folder + "/Product.aspx?CorpProductClass1_ID=" + class1id + "&CorpProductClass2_ID=" + class2id + "&UserInfo_ID=" + UserInfo_ID() + "'>" + class2name + "</a>");
                    }
                    catch { }
                }
                int class3id = Util.ConvertToInt32(Request.QueryString["CorpProductClass3_ID"]);
                if (class3id > 0)
                {
                    try
                    {
                        string class3name = DAL.CorpProductClass3Service.Get_1(class3id, Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;
                        builder.Append("<em>&gt;&gt;</em>" + class3name);
                    }
                    catch { }
                }
                PathLink.Text = builder.ToString();
            }
            // A setting of zero or less leaves the pager's own PageSize in place.
            int PageSize = DAL.UserInfoService.GetUserFrontFunctionSet("CorpProduct_PageSize", Util.ConvertToInt(Request.QueryString["UserInfo_ID"]));
            if (PageSize > 0)
            {
                this.pager.PageSize = PageSize;
            }
        }
        /// <summary>
        /// The class, status and title filters are added as raw query-string values, which are null
        /// when absent; only UserInfo_ID is converted to a number. It is rebuilt on every call, so
        /// the count and the page fetch read the same request values.
        /// </summary>
        private Hashtable where()
        {
            Hashtable rs = new Hashtable();
            rs.Add("CorpProductClass1_ID", Request.QueryString["CorpProductClass1_ID"]);
            rs.Add("CorpProductClass2_ID", Request.QueryString["CorpProductClass2_ID"]);
            rs.Add("CorpProductClass3_ID", Request.QueryString["CorpProductClass3_ID"]);
            rs.Add("CorpProductStatus_ID", Request.QueryString["CorpProductStatus_ID"]);
            rs.Add("Title", Request.QueryString["txtTitle"]);
            rs.Add("UserInfo_ID",Util.ConvertToInt(Request.QueryString["UserInfo_ID"])); 
            rs.Add("LanguageVersion",LanguageVersion);
            
           return rs;
        }
        public void ChangePage(Object src, EventArgs e)
        {
            this.BindData();
        }
        /// <summary>
        /// Returns the path of the '1_'-prefixed variant of a product image, or an empty string
        /// when no name is given.
        /// </summary>
        public string getImagePath(string imagePath)
        {
            if (!(imagePath == null || imagePath == ""))
            {
                return Util.GetFilePath("CorpProductImages", "1_" + imagePath, 1);
            }
            return "";
        }
        /// <summary>
        /// Fetches only the rows for pager.CurrentPageIndex at pager.PageSize, so PageLoad's page
        /// size must already be applied before binding.
        /// </summary>
        public void BindData()
        {
            this.Rep1.DataSource =
               DAL.CorpProductService.GetPageSource(this.pager.CurrentPageIndex,
            this.pager.PageSize, where());
            this.Rep1.DataBind();

        }
        protected void Rep1_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            Literal Images = e.Item.FindControl("Images") as Literal;
            Literal Id = e.Item.FindControl("ID") as Literal;
            Literal ClearStyle = e.Item.FindControl("ClearStyle") as Literal;
            // ItemIndex % 5 == 4 matches indices 4, 9, 14 (the 5th, 10th, 15th items), so a
            // clearing element closes every row of five.
            if (e.Item.ItemIndex > 0 && e.Item.ItemIndex % 5 == 4)
            {
                ClearStyle.Text = "<font class=\"ClearBoth\"></font>";
            }
            int UserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
            // The image record is looked up by the product ID held in the hidden ID literal, and
            // the '2_'-prefixed file variant is displayed.
            if (Images != null && Id != null)
            {
                try
                {
                    CorpProductImages ProductImages = DAL.CorpProductImagesService.Get_1(Util.ConvertToInt(Id.Text), UserInfo_ID);
                    if (ProductImages != null)
                    {
                        string imageUrl = Util.GetFilePath("CorpProductImages", "2_" + ProductImages.Images, 1);
                        Literal Title = e.Item.FindControl("Title") as Literal;
                        // Image markup is written only when the item has a title. The alt text
                        // uses the full HTML-attribute-encoded title, and the visible Title is
                        // then cut to 18 characters.
                        if (Title != null && Title.Text != "")
                        {
                            Images.Text = "<img src=\"" + imageUrl + "\" alt=\"" + System.Web.HttpUtility.HtmlAttributeEncode(Title.Text) + "\" border=\"0\"/>";
                            Title.Text = Util.SubString(Title.Text, 18);
                        }

                    }
                }
                catch { }
            }
        }
    }

}
