/*
 * Shows one news item chosen by the id and UserInfo_ID query values. PageBind runs on the first
 * request: it loads the record, fills the title and date, and increments the view count. It also
 * builds a breadcrumb from up to three business-class levels. The content passes through
 * OutputBySize, which splits it at "@page@" markers, reads the ps query value to pick a page, and
 * writes the page links into ShowPageNumber as a side effect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web
{
    /// <summary>
    /// 资讯详细
    /// </summary>
    public partial class Info_Detail : System.Web.UI.Page
    {
        protected Literal PageTitle;
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Literal liposi;
        protected Literal Title;
        protected Literal AddDate;
        protected Literal Content;
        protected Literal ShowPageNumber;
        protected Web.Include.Info_Detail.ReviewInfo ReviewInfo1;
        protected Web.Include.Info_Detail.AuthorProduct AuthorProduct1;
        protected Web.Include.Info_Detail.InfoList InfoList1;
        protected Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected Web.Include.Bottom Bottom1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                PageBind();
            }
        }


        /// <summary>
        /// 页面绑定
        /// </summary>
        private void PageBind()
        {
            int id = Common.Util.ConvertToInt(Request.QueryString["id"]);

            // Default owner passed to the lookup when the query has no UserInfo_ID; a value that
            // is present goes through ConvertToInt instead of falling back here.
            int UserInfo_ID = 241;//此处为固定账户发布的资讯
            if (!string.IsNullOrEmpty(Request.QueryString["UserInfo_ID"]))
            {
                UserInfo_ID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
            }
            // Nothing is loaded unless id is positive; the literals then keep their markup
            // defaults.
            if (id > 0)
            {

                Model.Info info = DAL.InfoService.Get_7(id, UserInfo_ID, "id,Title,Content,AddDate,BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID,ViewsCount");

                // A returned record whose Id is not positive is treated as not found and leaves
                // the page unfilled.
                if (info.Id > 0)
                {
                    PageTitle.Text = HttpUtility.HtmlEncode(info.Title) + "_";
                    Title.Text = HttpUtility.HtmlEncode(info.Title);
                    // OutputBySize returns only the requested page of the content and also fills
                    // ShowPageNumber.
                    Content.Text = OutputBySize(info.Content);
                    AddDate.Text = info.AddDate.ToString("yyyy-MM-dd HH:mm");
                    #region
                    int ViewsCount = 0;
                    try
                    {
                        // The new count is computed from the value just loaded. A failing update
                        // is ignored so the article still displays.
                        ViewsCount = info.ViewsCount + 1;
                        DAL.InfoService.Modify2(ViewsCount, info.Id);
                    }
                    catch
                    {

                    }
                    #endregion


                    int BusinessClass1_ID = info.BusinessClass1_ID;
                    int BusinessClass2_ID = info.BusinessClass2_ID;
                    int BusinessClass3_ID = info.BusinessClass3_ID;

                    // Each level has its own try, so a failed lookup drops only that crumb. Crumbs
                    // are appended in order 1, 2, 3, and the ID takes the first, second or third
                    // slot of the link; for example, level 2 with ID 7 links to il-0-7-1.html.
                    try
                    {
                        if (BusinessClass1_ID > 0)
                        {
                            Model.BusinessClass1 cc_M1 = DAL.BusinessClass1Service.Get_9(info.BusinessClass1_ID, "Title");
                            liposi.Text = " <strong>&gt;</strong> <a href=\"il-" + BusinessClass1_ID + "-1.html\">" + cc_M1.Title + "</a>";
                        }
                    }
                    catch
                    { }
                    try
                    {
                        if (BusinessClass2_ID > 0)
                        {
                            Model.BusinessClass2 cc_M2 = DAL.BusinessClass2Service.Get_9(info.BusinessClass2_ID, "Title");
                            liposi.Text = liposi.Text + " <strong>&gt;</strong> <a href=\"il-0-" + BusinessClass2_ID + "-1.html\">" + cc_M2.Title + "</a>";
                        }
                    }
                    catch
                    { }
                    try
                    {
                        if (BusinessClass3_ID > 0)
                        {
                            Model.BusinessClass3 cc_M3 = DAL.BusinessClass3Service.Get_9(info.BusinessClass3_ID, "Title");
                            liposi.Text = liposi.Text + " <strong>&gt;</strong> <a href=\"il-0-0-" + BusinessClass3_ID + "-1.html\">" + cc_M3.Title + "</a>";
                        }
                    }
                    catch
                    { }
                }
            }

        }


        /// <summary>
        /// 分页处理
        /// </summary>
        /// <param name="p_strContent">原始内容</param>
        /// <returns></returns>
        public string OutputBySize(string p_strContent)
        {
            string strOutput = "";
            int thisPage = 1;
            int pageCount = 0;
            // Length is read first, so p_strContent must not be null.
            int InstrumentSize = p_strContent.Length;
            // Paging applies only when a marker occurs after index 0. Content whose only marker is
            // at the very start takes the else branch, which strips it.
            if (p_strContent.LastIndexOf("@page@") > 0)
            {

                string[] arrContent = p_strContent.Split(new string[] { "@page@" }, StringSplitOptions.None);
                // Split keeps empty parts. "a@page@" gives two pages, the second one empty.
                pageCount = arrContent.Length;
                //获取分页
                if (Request.QueryString["ps"] != null)
                {
                    try
                    {
                        // ps is clamped to 1..pageCount. For three pages, ps=9 gives 3 and ps=0
                        // gives 1. A non-numeric ps throws inside the try, and thisPage stays 1.
                        thisPage = System.Convert.ToInt32(Request.QueryString["ps"]);
                        if (thisPage > pageCount)
                        {
                            thisPage = pageCount;
                        }
                        if (thisPage < 1)
                        {
                            thisPage = 1;
                        }
                    }
                    catch { }
                }
                //选择当前分页数据
                if (thisPage < pageCount)
                {
                    strOutput = arrContent[thisPage - 1];
                }
                else if (thisPage == pageCount)
                {
                    strOutput = arrContent[pageCount - 1];
                }
                //生成分页代码
                string userInfoIdParam = HttpUtility.HtmlEncode(Request.QueryString["UserInfo_ID"]);
                string idParam = HttpUtility.HtmlEncode(Request.QueryString["id"]);
                string strTemp = "";
                // The current page is a span and every other page is a link named
                // id-{UserInfo_ID}-{id}-{n}.html. On page 2 of 3, 1 and 3 are links and 2 is a
                // span.
                for (int iTemp = 1; iTemp <= pageCount; iTemp++)
                {
                    if (iTemp == thisPage)
                    {
                        strTemp += "<span class=\"cpb\">" + iTemp + "</span>";
                    }
                    else
                    {
                        strTemp += " <a href='id-" + userInfoIdParam + "-" + idParam + "-" + iTemp + ".html'>" + iTemp + "</a> ";
                    }
                }
                // Previous is prepended only after page 1, and Next is appended only before the
                // last page.
                if (thisPage > 1)
                {
                    strTemp = "<a href='id-" + userInfoIdParam + "-" + idParam + "-" + (thisPage - 1) + ".html'>上一页</a>" + strTemp;
                }
                if (thisPage < pageCount)
                {
                    strTemp += "<a href='id-" + userInfoIdParam + "-" + idParam + "-" + (thisPage + 1) + ".html'>下一页</a>";
                }
                ShowPageNumber.Text = strTemp;
            }
            else
            {
                //全文 
                strOutput = p_strContent.Replace("@page@", "");
            }
            return strOutput;

        }
    }
}
