/*
 * Builds the product-category sidebar and the keyword search box for the current user. Three
 * nested repeaters form the tree: each class1 item binds its class2 list, each class2 item binds
 * its class3 list, and each class3 item gets a link to Product.aspx carrying all three IDs. The
 * search button redirects to Product.aspx with the typed keyword as txtTitle, which that page uses
 * as its title filter.
 */
#region Using Directives

using System;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Common;
using DAL;
using Model;
using Web.UI;
using AspNetPager = Wuqi.Webdiyer.AspNetPager;
#endregion

namespace Web.En.Include
{
    public class Product_Left : BaseControl
    {
        protected Repeater Rep1;
        protected TextBox keyword;
        protected ImageButton productImgbtn;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // Binding failures are swallowed so the search box below is still set up.
                try
                {
                    this.Rep1.DataSource = DAL.CorpProductClass1Service.GetList_1(UserInfo_ID(), LanguageVersion);                
                    this.Rep1.DataBind();
                }
                catch { }
                try
                {
                    // Placeholder text: onfocus clears the box and onblur puts the text back when
                    // the box is left empty. A non-empty txtTitle from an earlier search replaces
                    // it, so the box shows the current keyword.
                    keyword.Text ="Enter a key";
                    keyword.Attributes.Add("onfocus", "this.value=\"\"");
                    keyword.Attributes.Add("onblur", "if(this.value==\"\" || this.value==null) this.value=\"Enter a key\"");
                    if (Request.QueryString["txtTitle"] != "" && Request.QueryString["txtTitle"] != null)
                    {
                        keyword.Text = Request.QueryString["txtTitle"];
                    }

                }
                catch { }
            }
        }

        protected void Rep1_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal CorpProductClass1_ID = e.Item.FindControl("CorpProductClass1_ID") as Literal;
            Repeater Rep2 = e.Item.FindControl("Rep2") as Repeater;
            // Rep2 is bound to the class2 rows of the class1 ID held in this item's hidden
            // literal; any failure leaves this category without subclasses.
            try
            {
                int class1id =Common.Util.ConvertToInt(CorpProductClass1_ID.Text);
                Rep2.DataSource = DAL.CorpProductClass2Service.GetList_1(class1id, UserInfo_ID()); ;
                Rep2.DataBind();
            }
            catch { }
        }
        protected void Rep2_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal CorpProductClass2_ID = e.Item.FindControl("CorpProductClass2_ID") as Literal;
            Repeater Rep3 = e.Item.FindControl("Rep3") as Repeater;
            HtmlGenericControl Class31 = e.Item.FindControl("Class31") as HtmlGenericControl;
            HtmlGenericControl Class32 = e.Item.FindControl("Class32") as HtmlGenericControl;
            // Class2 titles are cut to 24 characters by Util.SubString before display.
            if (Title != null && Title.Text != "")
            {
                Title.Text = Common.Util.SubString(Title.Text, 24);
            }
            Rep3.DataSource = DAL.CorpProductClass3Service.GetList_1(Util.ConvertToInt(CorpProductClass2_ID.Text), UserInfo_ID());
            Rep3.DataBind();
            // Class31 and Class32 are shown only when this class2 has at least one class3 child.
            if (Rep3.Items.Count > 0)
            {
                Class31.Visible = true;
                Class32.Visible = true;
            }
        }
        protected void Rep3_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            HyperLink HLinkClass3 = e.Item.FindControl("HLinkClass3") as HyperLink;
            Literal CorpProductClass2_ID = e.Item.FindControl("CorpProductClass2_ID") as Literal;
            Literal CorpProductClass3_ID = e.Item.FindControl("CorpProductClass3_ID") as Literal;
            // The class3 link needs the parent class1 ID, which the item does not hold, so it is
            // read from the class2 record through Get_9.
            if (CorpProductClass2_ID != null && CorpProductClass2_ID.Text != "")
            {
                int class2id = Util.ConvertToInt(CorpProductClass2_ID.Text);
                int class1id = DAL.CorpProductClass2Service.Get_9(class2id, UserInfo_ID(), "CorpProductClass1_ID").CorpProductClass1_ID;
                HLinkClass3.NavigateUrl = "/" + BasePage.Folder + "/Product.aspx?CorpProductClass1_ID=" + class1id + "&CorpProductClass2_ID=" + class2id + "&CorpProductClass3_ID=" + CorpProductClass3_ID.Text + "&UserInfo_ID=" + UserInfo_ID();
            }
        }
        protected void productImgbtn_Click(object sender, ImageClickEventArgs e)
        {
            // The keyword is URL-encoded into txtTitle; Product.aspx then filters by it and skips
            // its breadcrumb.
            Response.Redirect("/" + BasePage.Folder + "/Product.aspx?txtTitle=" + System.Web.HttpUtility.UrlEncode(keyword.Text) + "&UserInfo_ID=" + UserInfo_ID());
        }

       
    }
}
