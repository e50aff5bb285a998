/*
 * Shows one invite-info record by the id in the query string, for the current UserInfo_ID.
 * Page_Load fills the SEO title, content, title and date, then passes the record's two class ids
 * to PageLoad. PageLoad builds the breadcrumb from those ids. Every lookup sits in a try, so a
 * failed lookup leaves its part of the page blank.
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

namespace Web.Cn
{
    public partial class InviteInfo_Detail : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int Id = Util.ConvertToInt32(Request.QueryString["id"]);

                // Both ids must be positive. Otherwise nothing is loaded and every label keeps its
                // markup value.
                if (UserInfo_ID() > 0 && Id > 0)
                {
                    try
                    {
                        Model.CorpInviteInfo Entity = DAL.CorpInviteInfoService.Get_1(Id, UserInfo_ID());
                        // The inner try lets a failed class lookup drop only the SEO title, while
                        // the content below still loads.
                        try
                        {
                            string Title = GetInsertTitle(701);
                            if (!string.IsNullOrEmpty(Request.QueryString["CorpInviteInfoClass1_ID"]) && Request.QueryString["CorpInviteInfoClass1_ID"] != "0")
                            {
                                // For class 3 titled "News", the title becomes "News_" followed by
                                // the 701 title, and the record title and optimizer title are
                                // added around it in the next line.
                                Title = DAL.CorpInviteInfoClass1Service.Get_1(Util.ConvertToInt(Request.QueryString["CorpInviteInfoClass1_ID"]), UserInfo_ID()).Title + "_" + Title;
                            }
                            OptimizeTitle.Text = "<title>" + HttpUtility.HtmlEncode(Entity.Title) + "_" + Title + "_" + GetOptimizerTitle() + "</title>";
                        }
                        catch { }
                        // Content is assigned without encoding, so stored HTML renders, while
                        // Title is HTML-encoded. If Entity is null, this line throws and the outer
                        // catch skips the rest.
                        Content.Text      = Entity.Content;
                        Title.Text        = HttpUtility.HtmlEncode(Entity.Title);
                        AddDate.Text      = Entity.AddDate.ToString("yyyy-MM-dd");
               
                        PageLoad(Entity.CorpInviteInfoClass1_ID, Entity.CorpInviteInfoClass2_ID);
                    }
                    catch { }
                }
            }
        }

        /*页面加载*/
        private void PageLoad(int CorpInviteInfoClass1_ID, int CorpInviteInfoClass2_ID)
        {
            // Whenever txtTitle is present, the breadcrumb is left unset.
            if (Request.QueryString["txtTitle"] != null)//搜索的默认显示内容，暂时为空
            {
            }
            else
            {
                System.Text.StringBuilder Str = new System.Text.StringBuilder();

                if (CorpInviteInfoClass1_ID > 0)//一级栏目
                {
                    try
                    {
                        string Title = DAL.CorpInviteInfoClass1Service.Get_1(CorpInviteInfoClass1_ID, UserInfo_ID()).Title;
                        Str.Append("<em>&gt;&gt;</em><a href='/" + BasePage.Folder + "/InviteInfo.aspx?CorpInviteInfoClass1_ID=" + CorpInviteInfoClass1_ID + "&UserInfo_ID=" + UserInfo_ID() + "'>" + Title + "</a>");
                    }
                    catch { }
                }
                if (CorpInviteInfoClass2_ID > 0)//二级栏目
                {
                    try
                    {
                        // This segment uses UserInfo_ID from the query string, for both the lookup
                        // and the link, while the class 1 segment uses UserInfo_ID().
                        int QueryUserInfo_ID = Util.ConvertToInt32(Request.QueryString["UserInfo_ID"]);
                        Str.Append("<em>&gt;&gt;</em><a href='/" + BasePage.Folder + "/InviteInfo.aspx?UserInfo_ID=" + QueryUserInfo_ID + "&CorpInviteInfoClass1_ID=" + CorpInviteInfoClass1_ID + "&CorpInviteInfoClass2_ID=" + CorpInviteInfoClass2_ID + "'>" + DAL.CorpInviteInfoClass2Service.Get_1(CorpInviteInfoClass2_ID, QueryUserInfo_ID).Title + "</a>");
                    }
                    catch { }
                }
                // With no positive class ids, the breadcrumb is just the separator followed by the
                // 504 title.
                PathLink.Text = Str.ToString() + "<em>&gt;&gt;</em>" + GetInsertTitle(504);
             }
        }
    }
}
