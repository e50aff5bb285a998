/*
 * Fills a sidebar on first load with two lists. It reads UserInfo_ID and a page-class value number
 * from the query string, shows that class's title and binds its pages to Rep1. It then shows the
 * title of image class 1 and binds that class's images to Rep2. The item handlers shorten page
 * titles, mark the page whose ID matches the "id" query value, and build an img tag for each
 * image. The image part has its own try, so a failure there leaves Rep1 already bound; a failure
 * in the outer part leaves the remaining controls unset.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common;
using System.Data.SqlClient;
using Web.UI;
using Model;

namespace Web.Cn.Include
{
    public class SingleClassPage_Left : BaseControl
    {
        protected System.Web.UI.WebControls.Literal ClassPageTitle;
        protected System.Web.UI.WebControls.Repeater Rep1;
        protected System.Web.UI.WebControls.Literal ClassImagePageTitle;
        protected System.Web.UI.WebControls.Repeater Rep2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    int UserInfo_ID = Common.Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
                    int ValueNum = Common.Util.ConvertToInt32(Request.QueryString["CorpSingleClassPageClass1_ValueNum"]);
                    // A value number of 0 falls back to class 1, so the sidebar always asks for
                    // some class.
                    if (ValueNum == 0)
                    {
                        ValueNum = 1;
                    }
                    // The field list requests only Title and ColumnsLocationImage_1. If Get_9
                    // returns null, reading Title throws, and the outer catch skips Rep1 and the
                    // image section.
                    Model.CorpSingleClassPageClass1 Model = DAL.CorpSingleClassPageClass1Service.Get_9(ValueNum, LanguageVersion, UserInfo_ID, "Title,ColumnsLocationImage_1");
                    ClassPageTitle.Text = Model.Title;

                    Rep1.DataSource = DAL.CorpSingleClassPageService.GetList_1(LanguageVersion, ValueNum, UserInfo_ID);
                    Rep1.DataBind();
                    try
                    {
                        // The image class is fixed at value number 1, whatever the query string
                        // holds.
                        int CorpSingleClassImageClass1_ValueNum = 1;
                        string Title = DAL.CorpSingleClassImageClass1Service.Get_9(CorpSingleClassImageClass1_ValueNum, LanguageVersion, UserInfo_ID, "Title").Title;

                        ClassImagePageTitle.Text = Title;

                        // Passes language, image class 1, the query-string user id and 10 to
                        // GetList_2.
                        Rep2.DataSource = DAL.CorpSingleClassImageService.GetList_2(LanguageVersion, CorpSingleClassImageClass1_ValueNum, UserInfo_ID, 10);
                        Rep2.DataBind();
                    }
                    catch { }
                }
                catch { }
            }
        }
        /// <summary>
        /// Runs once per Rep1 item. Non-empty titles are cut with Common.Util.SubString at 20. The
        /// item's liPage gets class "dangqian" when its ID literal equals the "id" query value. The
        /// comparison is ordinal string equality, so "05" does not match "5".
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal id = e.Item.FindControl("ID") as Literal;
            HtmlGenericControl liPage = e.Item.FindControl("liPage") as HtmlGenericControl;

            if (Title != null && Title.Text != "")
            {
                Title.Text = Common.Util.SubString(Title.Text, 20);
            }
            if (id != null && id.Text == Request.QueryString["id"])
            {
                liPage.Attributes.Add("class", "dangqian");
            }
        }
        /// <summary>
        /// Runs once per Rep2 item and reloads the image record by the item's id literal. The image
        /// file name gets a "2_" prefix, so "a.jpg" becomes "2_a.jpg" under CorpSingleClassImage.
        /// The Title literal is attribute-encoded for alt. Items missing either literal, or whose
        /// record is null, keep images as bound.
        /// </summary>
        protected void Rep2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal images = e.Item.FindControl("images") as Literal;
            Literal id = e.Item.FindControl("id") as Literal; //id
            if (images != null && id != null)
            {
                try
                {
                    // UserInfo_ID() here is the base-class method, not the query-string local used
                    // in Page_Load.
                    Model.CorpSingleClassImage Model = DAL.CorpSingleClassImageService.Get_1(Common.Util.ConvertToInt(id.Text), LanguageVersion, UserInfo_ID());
                    if(Model!=null)
                    { 
                        string Url = Common.Util.GetFilePath("CorpSingleClassImage", "2_"+Model.Images, 1);
                        Literal Title = e.Item.FindControl("Title") as Literal;

                        images.Text = "<img src=\"" + Url + "\" alt=\"" + System.Web.HttpUtility.HtmlAttributeEncode(Title.Text) + "\" border=\"0\"  />";
                    }
                }
                catch { }
            }
        }

    }
}
