/*
 * Lists invite-info records with paging, filtered by class ids and title from the query string.
 * Page_Load sets the SEO title and the pager's record count from the where() filter, then PageLoad
 * builds the breadcrumb and page size. ChangePage, the paging handler, calls BindData, which loads
 * the current page with the same where() filter. Because of this, the count and the rows always
 * use identical criteria.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;
using Model;

namespace Web.En
{
    public partial class InviteInfo : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (UserInfo_ID() > 0)
                {
                    try
                    {
                        OptimizeTitle.Text = "<title>" + GetInsertTitle(701)+ "_" + GetOptimizerKeywords() + "_" + GetOptimizerTitle() + "</title>";
                    }
                    catch { }//SEO搜索引擎优化标题

                    // RecordCount is set before PageLoad changes PageSize, and both come before
                    // any BindData call.
                    pager.RecordCount = DAL.CorpInviteInfoService.RecordCount(where());
                    PageLoad();
                }
            }
        }

        /*页面加载*/
        private void PageLoad()
        {
            System.Text.StringBuilder Str = new System.Text.StringBuilder();

            int CorpInviteInfoClass1_ID, CorpInviteInfoClass2_ID;

            CorpInviteInfoClass1_ID = Util.ConvertToInt32(Request.QueryString["CorpInviteInfoClass1_ID"]);
            if (CorpInviteInfoClass1_ID > 0)//一级栏目
            {
                try
                {
                    string Title = DAL.CorpInviteInfoClass1Service.Get_1(CorpInviteInfoClass1_ID, UserInfo_ID()).Title;
                    // The class 1 segment is a link back to the list filtered by that class. Its
                    // path is fixed to the /En/ folder.
                    Str.Append("<em>&gt;&gt;</em><a href='/En/InviteInfo.aspx?CorpInviteInfoClass1_ID=" + CorpInviteInfoClass1_ID + "&UserInfo_ID=" + UserInfo_ID() + "'>" + Title + "</a>");
                }
                catch { }
            }

            CorpInviteInfoClass2_ID = Util.ConvertToInt32(Request.QueryString["CorpInviteInfoClass2_ID"]);
            if (CorpInviteInfoClass2_ID > 0)//二级栏目
            {
                try
                {
                    string Title = DAL.CorpInviteInfoClass2Service.Get_1(CorpInviteInfoClass2_ID, UserInfo_ID()).Title;
                    // The class 2 segment is plain text, since it is the page being viewed.
                    Str.Append("<em>&gt;&gt;</em>" + Title + "");

                }
                catch { }
            }
            this.PathLink.Text = Str.ToString();

            // The page size setting is read for the UserInfo_ID in the query string. Only a
            // positive value overrides the pager's own size.
            int PageSize = DAL.UserInfoService.GetUserFrontFunctionSet("CorpInviteInfo_PageSize", Util.ConvertToInt(Request.QueryString["UserInfo_ID"]));
            if (PageSize > 0)
            {
                this.pager.PageSize = PageSize;
            }

        }
        /// <summary>
        /// Query values go in as raw strings and may be null, which Hashtable accepts as values.
        /// The data layer receives the same filter for counting and for paging.
        /// </summary>
        private Hashtable where()
        {
            Hashtable ht = new Hashtable();

            ht.Add("CorpInviteInfoClass1_ID", Request.QueryString["CorpInviteInfoClass1_ID"]);
            ht.Add("CorpInviteInfoClass2_ID", Request.QueryString["CorpInviteInfoClass2_ID"]);
            ht.Add("Title", Request.QueryString["txtTitle"]);
            ht.Add("UserInfo_ID", UserInfo_ID());
            ht.Add("LanguageVersion", LanguageVersion);
            return ht;
        }

        /*分页事件*/
        public void ChangePage(object src, System.EventArgs e)
        {
            BindData();
        }

        /*绑定列表函数*/
        public void BindData()
        {
            try
            {
                Rep1.DataSource = DAL.CorpInviteInfoService.GetPageSource(pager.CurrentPageIndex, pager.PageSize, where());
                Rep1.DataBind();
            }
            catch { }
        }

        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
        }
    }
}
