/*
 * Fills a side panel on first load with three independent blocks: picture news for image class 1,
 * a product search box with placeholder text, and a drop-down list of friendly links. Each block
 * has its own try, so a failure in one still leaves the others filled. Rep2_ItemDataBound runs
 * once per bound row and turns the row's id into an img tag. productImgbtn_Click and
 * FriendLink_SelectedIndexChanged handle the postbacks by redirecting.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common;

namespace Web.Cn.Include
{
    public partial class Index_Right : BaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    //图片新闻
                    int CorpSingleClassImageClass1_ValueNum = 1;
                    string Title = DAL.CorpSingleClassImageClass1Service.Get_9(CorpSingleClassImageClass1_ValueNum, LanguageVersion, UserInfo_ID(), "Title").Title;
                    ClassImagePageTitle.Text = Title;
                    Rep2.DataSource = DAL.CorpSingleClassImageService.GetList_2(LanguageVersion, CorpSingleClassImageClass1_ValueNum, UserInfo_ID(),10);
                    Rep2.DataBind();
                }
                catch { }

                try
                {
                    //产品输入框
                    keyword.Text = "产品关键词";
                    // Focus clears the box and blur puts the placeholder back when the box is
                    // empty. If the box is never focused, the placeholder itself is posted as the
                    // search term.
                    keyword.Attributes.Add("onfocus", "this.value=\"\"");
                    keyword.Attributes.Add("onblur", "if(this.value==\"\" || this.value==null) this.value=\"产品关键词\"");

                    // A txtTitle in the query string, like the one productImgbtn_Click puts in its
                    // redirect URL, replaces the placeholder.
                    if (Request.QueryString["txtTitle"] != "" && Request.QueryString["txtTitle"] != null)
                    {
                        keyword.Text = Request.QueryString["txtTitle"];
                    }
                }
                catch { }
                //友情链接菜单
                try
                {
                    GetFriendLink();
                    FriendLink.Attributes.Add("onclick", "this.form.target='_blank'");
                }
                catch { }
            }
        }

        //友情链接菜单
        private void GetFriendLink()
        {
            FriendLink.DataSource = DAL.CorpFriendshipUrlService.GetList_1(UserInfo_ID(), LanguageVersion);
            FriendLink.DataTextField = "Title";
            FriendLink.DataValueField = "Url";
            FriendLink.DataBind();
            // Index 0 gets an entry with an empty value, so the list opens on a heading instead of
            // a real link.
            FriendLink.Items.Insert(0, new ListItem("友情链接", ""));
        }

        protected void Rep2_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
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
                        // The stored file name gets a "2_" prefix before the path is resolved. The
                        // alt text comes from the row's Title literal, attribute-encoded. If that
                        // literal is missing, Title.Text throws, and the catch leaves images
                        // empty.
                        string Url = Util.GetFilePath("CorpSingleClassImage", "2_" + Entity.Images, 1);
                        Literal Title = e.Item.FindControl("Title") as Literal;
                        images.Text = "<img src=\"" + Url + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(Title.Text) + "\" border=\"0\"  />";
                    }
                }
                catch { }
            }
        }
        //搜索
        protected void productImgbtn_Click(object sender, ImageClickEventArgs e)
        {
            // The keyword is URL-encoded, so spaces and non-ASCII text reach Product.aspx intact.
            Response.Redirect("/" + BasePage.Folder + "/Product.aspx?txtTitle=" + HttpUtility.UrlEncode(this.keyword.Text) + "&UserInfo_ID=" + UserInfo_ID() + "");
        }
        //友情链接菜单
        protected void FriendLink_SelectedIndexChanged(object sender,EventArgs  e)
        {
            Response.Redirect(FriendLink.SelectedValue);
        }
    }
}
