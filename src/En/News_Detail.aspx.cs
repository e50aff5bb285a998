/*
 * Shows one news item selected by the id query value, provided both the site id and the news id
 * are positive. It sets the title tag, the HTML-encoded headline, the content as stored and the
 * date. PageLoad then builds a breadcrumb from the item's two class ids, linking back to News.aspx
 * and ending with a fixed section title.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Model;
using Common;
using System.Text;

namespace Web.En
{
    public partial class News_Detail : BasePage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                int ID = Util.ConvertToInt32(Request.QueryString["id"]);
                // If either id is zero or below, the page renders with every field empty.
                if (BasePage.UserInfo_ID() <= 0 || ID <= 0)
                {

                    return;
                }

                try
                {
                    CorpNews model = CorpNewsService.Get_1(ID, UserInfo_ID());
                    //==========新闻内容优化标题========
                    try
                    { 
                        // When the query has a nonzero CorpNewsClass1_ID, that class title is
                        // placed in front; for news "Launch" in class "Press", the tag reads
                        // "Launch_Press_" plus the section title and the optimizer title.
                        string sectionTitle=GetInsertTitle(501);//新闻栏目优化+企业新闻
                        if(!string.IsNullOrEmpty(Request.QueryString["CorpNewsClass1_ID"])&&Request.QueryString["CorpNewsClass1_ID"]!="0")
                        {
                            sectionTitle=CorpNewsClass1Service.Get_9(Util.ConvertToInt(Request.QueryString["CorpNewsClass1_ID"]),UserInfo_ID(),"Title").Title+"_"+sectionTitle;
                        }
                        // The inner try means a failure while building the title still lets the
                        // content below load.
                        OptimizeTitle.Text = "<title>" + HttpUtility.HtmlEncode(model.Title) + "_" + sectionTitle+"_"+GetOptimizerTitle() + "</title>";
                    }
                    catch
                    { }
                    //==========新闻内容优化标题========   

                    this.Content.Text = model.Content;
                    // The headline is HTML-encoded, while Content is written as stored markup.
                    this.Title.Text = HttpUtility.HtmlEncode(model.Title);
                    this.AddDate.Text = model.AddDate.ToString("yyyy-MM-dd");
                    // The breadcrumb uses the class ids stored on the news item, not those in the
                    // query string.
                    PageLoad(model.CorpNewsClass1_ID, model.CorpNewsClass2_ID);
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds the breadcrumb as a class 1 link, then a class 2 link, then GetInsertTitle(504),
        /// with each segment preceded by a "&gt;&gt;" marker.
        /// </summary>
        private void PageLoad(int CorpNewsClass1_ID, int CorpNewsClass2_ID)
        {
            // When txtTitle is present, PathLink stays empty.
            if (Request.QueryString["txtTitle"] != null)//如果发布的新闻标题里面有特殊字符时，报错。
            {
                return;
            }
           
            StringBuilder SBuilder = new StringBuilder();
            if (CorpNewsClass1_ID > 0)
            {
                try
                {
                    // The class 1 lookup uses UserInfo_ID(), while the class 2 lookup below
                    // converts the UserInfo_ID query value.
                    string Title1 = CorpNewsClass1Service.Get_1(CorpNewsClass1_ID, UserInfo_ID()).Title;
                    SBuilder.Append("<em>&gt;&gt;</em><a href='/" + BasePage.Folder + "/News.aspx?CorpNewsClass1_ID=" + CorpNewsClass1_ID + "&UserInfo_ID=" + BasePage.UserInfo_ID() + "'>" + Title1 + "</a>");
                }
                catch
                { }
            }
            if (CorpNewsClass2_ID > 0)
            {
                try
                {
                    string Title2=DAL.CorpNewsClass2Service.Get_1(CorpNewsClass2_ID,Util.ConvertToInt32(Request.QueryString["UserInfo_ID"])).Title;
                    // The class 2 link carries both class ids so that the list page can filter by
                    // both levels.
                    SBuilder.Append("<em>&gt;&gt;</em><a href='/" + BasePage.Folder + "/News.aspx?UserInfo_ID="+HttpUtility.UrlEncode(Request.QueryString["UserInfo_ID"])+"&CorpNewsClass1_ID=" + CorpNewsClass1_ID + "&CorpNewsClass2_ID=" + CorpNewsClass2_ID + "'>"+Title2+"</a>");
                   
                }
                catch
                { }
            }
         
            // With both classes found, the result reads ">>Class1>>Class2>>" followed by the
            // section title; a failed lookup drops only its own segment.
            PathLink.Text =SBuilder.ToString()+"<em>&gt;&gt;</em>"+BasePage.GetInsertTitle(504) ;
        }
    }
}
