/*
 * Shows up to six products from the member given by the UserInfo_ID query value, and sets a "more"
 * link to that member's own site. Page_Load binds the repeater and builds the link.
 * Rep1_ItemDataBound then fills each row's image and shortens its title.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace Web.Include.Info_Detail
{
    public class AuthorProduct : System.Web.UI.UserControl
    {
        protected HtmlTable ProductTable;
        protected HtmlAnchor moreProduct;
        protected Repeater Rep1;
        protected Literal NoProduct;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // A missing or non-numeric value is expected to give zero or less here, which
                    // skips all the binding and leaves the link untouched.
                    int UserInfo_ID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
                    if (UserInfo_ID > 0)
                    {
                        // The columns chosen here (id, title, UserInfo_ID) must match the Literals
                        // that Rep1_ItemDataBound looks up in each row.
                        Rep1.DataSource = DAL.CorpProductService.GetList_3(UserInfo_ID, " top 6 id,title,UserInfo_ID ");
                        Rep1.DataBind();
                        // With no products, the whole table is hidden rather than shown empty.
                        if (!(Rep1.Items.Count > 0))
                        {
                            ProductTable.Visible = false;

                        }
                        // The default link is a subdomain built from the user name, used for any
                        // member status.
                        Model.UserInfo ui = DAL.UserInfoService.Get_99(UserInfo_ID,"UserName,MemberTypeStatus");
                        int MemberTypeStatus = ui.MemberTypeStatus;
                        string moreUrl = "http://" + ui.UserName + ".tradeportal.example";
                        moreProduct.HRef = moreUrl;
                        // When the status is above 1 and the member has a non-empty domain, that
                        // domain replaces the subdomain link. Otherwise the subdomain link stays.
                        if (MemberTypeStatus > 1)
                        {
                            string domainurl = "http://www." + DAL.DomainService.Get_2(UserInfo_ID).DomainName;
                            if (DAL.DomainService.Get_2(UserInfo_ID).DomainName != null && DAL.DomainService.Get_2(UserInfo_ID).DomainName != "")
                            {
                                moreProduct.HRef = domainurl;
                            }

                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Header and footer items have an ItemIndex below zero, so they are skipped.
        /// </summary>
        protected void Rep1_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemIndex < 0)
                return;
            Literal id = e.Item.FindControl("id") as Literal;
            Literal UserInfo_ID = e.Item.FindControl("UserInfo_ID") as Literal;

            Literal ImgUrl = e.Item.FindControl("Images") as Literal;
            if (ImgUrl != null)
            {
                try
                {

                    // Looks up the image by the row's product id and owner. An empty image name or
                    // any exception falls back to the placeholder image.
                    Model.CorpProductImages ci = DAL.CorpProductImagesService.Get_8(Common.Util.ConvertToInt(id.Text.Trim()), Common.Util.ConvertToInt(UserInfo_ID.Text),"Images");
                    if (!string.IsNullOrEmpty(ci.Images))
                    {
                        // The stored file name gets a "1_" prefix before the path is resolved.
                        string strImagePath = Common.Util.GetFilePath_2("CorpProductImages", "1_" + ci.Images, 1);
                        ImgUrl.Text = "<img src=\"" + strImagePath + "\"  border=\"0\"  />";
                    }
                    else
                        ImgUrl.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>";
                }
                catch { ImgUrl.Text = "<img title=\"暂无图片\" src=\"/images/NoImg.gif\" border=\"0\"/>"; }
            }

            Literal Title = e.Item.FindControl("Title") as Literal;
            if (Title != null && Title.Text != "")
            {
                // Titles longer than 14 by GetByteLength are cut down by SubString to that limit.
                if (Common.Util.GetByteLength(Title.Text) > 14)
                {
                    Title.Text = Common.Util.SubString(Title.Text, 14);

                }
            }
        }
    }
}
