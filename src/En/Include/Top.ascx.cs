/*
 * Renders the header: links to the site's other language versions and the top navigation menu.
 * Page_Load reads the owner's CorpInfo rows and links each other language whose SiteOpenStaturs is
 * "8" to its folder's Index.aspx. If a CorpInfo record exists for the current language, GetLink
 * builds one li per site section. It uses GetUrl to resolve each href and a lower-cased page key
 * as the li id. Each part has its own try, so a failure in one leaves the other intact.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Common;
using System.Data.SqlClient;
using Web.UI;

namespace Web.En.Include
{
    public class Top : BaseControl
    {

        protected CommonJs CommonJs1;
        protected System.Web.UI.WebControls.Literal LanguageVersionLink;
        protected System.Web.UI.WebControls.Literal PageLink;
        protected Web.En.Include.Banner Banner1;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {//添加多语言
                    // The field list limits the columns. PageHtmlCode and Corpname are then
                    // overwritten in each row as scratch cells for the link label and folder path.
                    DataSet ds = DAL.CorpInfoService.GetList_1(UserInfo_ID(), "LanguageVersion,PageHtmlCode,Corpname,SiteOpenStaturs");
                    StringBuilder builder = new StringBuilder();
                    int id;
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        id = Common.Util.ConvertToInt32(item["LanguageVersion"]);
                        // Skips the language being viewed and any row whose trimmed
                        // SiteOpenStaturs is not "8".
                        if (id != LanguageVersion && item["SiteOpenStaturs"].ToString().Trim() == "8")
                        {  
                            // Get_1 gives the link label and Get_2 the folder name for the
                            // language id. A folder of En yields href /En/Index.aspx?UserInfo_ID=
                            // plus the user id.
                            item["PageHtmlCode"] = DAL.SystemSmallClassService.Get_1("LanguageVersion", id).ToString();
                            item["Corpname"] = "/" + DAL.SystemSmallClassService.Get_2("LanguageVersion", id.ToString()).ToString() + "/";
                            builder.Append("<a href=\"" + item["Corpname"] + "Index.aspx?UserInfo_ID=" + UserInfo_ID() + "\">" + item["PageHtmlCode"] + "</a>\n");
                        }
                    }
                    LanguageVersionLink.Text = builder.ToString();
                }
                catch { }
                try
                {
                    Model.CorpInfo CorpInfoModel = DAL.CorpInfoService.Get_1(UserInfo_ID(), LanguageVersion);
                    // The menu is built only when a CorpInfo record exists for this user and
                    // language.
                    if (CorpInfoModel == null)
                    {
                    }
                    else
                    {
                        GetLink();

                    }
                }
                catch { }
            }
        }

        // 导航菜单         
        private void GetLink()
        {
            // Each CorpSiteSections row becomes an li with id _Url and class topnavlia, wrapping
            // an anchor to tarurl. The items are concatenated in DataSet order into PageLink.
            try
            {
                DataSet ds = DAL.CorpSiteSectionsService.GetList_2(UserInfo_ID(), LanguageVersion, "id,OrderNum,Title,Url,Images1,Images2");
                StringBuilder builder = new StringBuilder();
                DataTable table = ds.Tables[0];
                int row = 0;
                foreach (DataRow dr in table.Rows)
                {

                    int id = Common.Util.ConvertToInt32(dr["id"]);
                    string Title = dr["Title"] as string;
                    string Url = dr["Url"] as string;
                    string Images1 = dr["Images1"] as string;
                    string Images2 = dr["Images2"] as string;
                    int OrderNum = Common.Util.ConvertToInt32(dr["OrderNum"]) - 1;
                    row++;
                    string Images1Url = "";
                    string Images2Url = "";
                    if (Images1 != null && Images1 != "")
                    {
                        Images1Url = Common.Util.GetFilePath("CorpSiteSections", Images1, 1);
                    }
                    if (Images2 != null && Images2 != "")
                    {
                        Images2Url = Common.Util.GetFilePath("CorpSiteSections", Images2, 1);
                    }
                    // tarurl is the href; _Url, computed below, is only the li id.
                    string tarurl = GetUrl(Url);
                    string _Url = string.Empty;
                    string BookColumnIDString = string.Empty;
                    string SinglePageClass1IDString = string.Empty;
                    string CategoryPageClass1IDString = string.Empty;
                    string StatusIDString = string.Empty;
                    string SimpleIDString = string.Empty;
                    string SingleClassImagePageClass1IDString = string.Empty;
                    try
                    {
                        // The key is the lower-cased text before ".aspx", so
                        // "SinglePage.aspx?ValueNum=3" gives "singlepage". A null Url, or one
                        // without ".aspx", throws here. _Url then stays empty, and the li is still
                        // written.
                        _Url = Url.Substring(0, Url.IndexOf(".aspx")).Replace(".aspx", "").ToLower();
                        StatusIDString = _Url;


                        // For single pages, everything after "?ValueNum=" is appended, so
                        // "singlepage" plus "3" gives "singlepage3". The match is
                        // case-insensitive, and the index taken from the lowered string fits the
                        // original because the lengths are equal.
                        if (_Url == "singlepage")
                        {//单页面显示
                            string m_str_Query = "?ValueNum=";
                            int m_int_Query = Url.ToLower().IndexOf(m_str_Query.ToLower());
                            if (m_int_Query != -1)
                            {
                                SinglePageClass1IDString = Url.Substring(m_int_Query + m_str_Query.Length);
                            }

                            _Url += SinglePageClass1IDString;
                        }
                        else if (_Url == "singleclasspage" || _Url == "singleclasspage_list")
                        {//单页面显示
                            // Both class-page variants keep their own name and take the text after
                            // the class value-number parameter.
                            string m_str_Query = "?CorpSingleClassPageClass1_ValueNum=";
                            int m_int_Query = Url.ToLower().IndexOf(m_str_Query.ToLower());
                            if (m_int_Query != -1)
                            {
                                BookColumnIDString = Url.Substring(m_int_Query + m_str_Query.Length);
                            }
                            _Url += BookColumnIDString;
                        }
                        else if (_Url == "singleclassimagepage" || _Url == "singleclassimagepagelist")
                        {//单页面显示
                            // The list variant is renamed so both image pages start with the same
                            // id prefix.
                            if (_Url == "singleclassimagepagelist")
                            {
                                _Url = "singleclassimagepage";
                            }
                            string m_str_Query = "?CorpSingleClassImageClass1_ValueNum=";
                            int m_int_Query = Url.ToLower().IndexOf(m_str_Query.ToLower());
                            if (m_int_Query != -1)
                            {
                                SingleClassImagePageClass1IDString = Url.Substring(m_int_Query + m_str_Query.Length);
                            }
                            _Url += BookColumnIDString;
                        }
                        else if (_Url == "categorypage")
                        {//栏目页显示
                            // For example, "CategoryPage.aspx?CorpCategoryPageClass1_ValueNum=4"
                            // gives "categorypage4".
                            string m_str_Query = "?CorpCategoryPageClass1_ValueNum=";
                            int m_int_Query = Url.ToLower().IndexOf(m_str_Query.ToLower());
                            if (m_int_Query != -1)
                            {
                                CategoryPageClass1IDString = Url.Substring(m_int_Query + m_str_Query.Length);
                            }
                            _Url += CategoryPageClass1IDString;
                        }
                        else if (_Url == "product" || _Url == "productclass1")
                        {//简图

                            string m_str_Query = "?CorpProductStatus_ID=";
                            int m_int_Query = Url.ToLower().IndexOf(m_str_Query.ToLower());
                            if (m_int_Query != -1)
                            {
                                SimpleIDString = Url.Substring(m_int_Query + m_str_Query.Length);
                            }
                            // productclass1 is folded into product before the CorpProductStatus_ID
                            // value is appended, so both give, for example, "product2".
                            if (_Url == "productclass1")
                            {
                                _Url = "product";
                            }
                            _Url += SimpleIDString;
                        }

                        // Every key that parses gets the fixed suffix 457683233, so "product2"
                        // becomes "product2457683233". If the parsing threw, no suffix is added.
                        _Url += "457683233";
                    }
                    catch { }
                    builder.Append("<li id=\"" + _Url + "\" class=\"topnavlia\">");
                    builder.Append( "<a href=\"" + tarurl + "\">");
                    // Only the title is passed through HttpUtility.HtmlEncode before insertion.
                    builder.Append( HttpUtility.HtmlEncode(Title));
                    builder.Append( "</a>");
                    builder.Append( "</li>");

                }

                PageLink.Text = builder.ToString();

            }

            catch { }
        }

        static string GetUrl(string Url)
        {
            string UrlString = "";
            if (Url == null || Url == "")
            {
                return UrlString;
            }
            bool IsSiteLink = true;
            bool IsFormLink = false;

            // The length guards put 0 in place of -1, so a URL of three characters or fewer is
            // never treated as a form link.
            if ((Url.Length > 1 ? Url.Substring(0, 1).IndexOf("/") : 0) == -1 && (Url.Length > 3 ? Url.Substring(0, 3).IndexOf("../") : 0) == -1)
            {
                IsFormLink = true;
            }

            if (IsFormLink)
            {
                if (Url.IndexOf("http://") == -1 && Url.IndexOf("https://") == -1)
                {
                    UrlString = "/" + BasePage.Folder + "/";
                }
                else
                {
                    IsSiteLink = false;
                }
            }
            UrlString += Url;
            if (IsSiteLink)
            {
                // This is a case-sensitive substring test, so a URL containing "UserInfo_ID"
                // anywhere is left unchanged.
                if (UrlString.IndexOf("UserInfo_ID") == -1)
                {
                    // Uses "&" when a query string already exists, otherwise starts one with "?".
                    if (UrlString.IndexOf("?") > -1)
                    {
                        UrlString += "&UserInfo_ID=" + UserInfo_ID();
                    }
                    else
                    {
                        UrlString += "?UserInfo_ID=" + UserInfo_ID();
                    }
                }
            }
            return UrlString;
        }


    }
}
