/*
 * Marks the current site section in the shared page header and shows either the login links or a
 * greeting for the signed-in user. On a first request (not a postback), Page_Load takes the file
 * name from the request path, strips its extension and matches it against fixed lists of page
 * names for each section. The match decides which menu item gets the highlight class, which banner
 * image and search target are used, and which keyword source the hidden jqkeywordUrl input names.
 * Any exception in that step falls back to the supply section settings. It then reads
 * Session["UserInfo"] to toggle the login panels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DAL;
using Common;
using Model;

namespace Web.Include
{
    /// <summary>
    /// 顶部.
    /// </summary>
    public class Top : System.Web.UI.UserControl
    {
        /// <summary>
        /// Fields bound by ASP.NET to the controls with the same IDs in the control's markup;
        /// Page_Load only writes to them, and not every branch sets all of them.
        /// </summary>
        protected Literal LijqkeywordUrl;
        protected Literal HelloUserName;
        protected HtmlGenericControl LoginOut;
        protected HtmlGenericControl LoginIn;
        protected HtmlTableCell menuMaintainValue;
        protected HtmlImage menuImg;
        protected HtmlSelect SearchType;
        protected HtmlGenericControl supplyMenu;
        protected HtmlGenericControl buyMenu;
        protected HtmlGenericControl companyMenu;
        protected HtmlGenericControl infoMenu;
        protected HtmlGenericControl bbsMenu;

        protected void Page_Load(object sender, EventArgs e)
        {
            // All header settings are made only on the first request; on a postback this code
            // touches none of these controls.
            if (!IsPostBack)
            {
                #region 选中菜单.
                try
                {
                    string pathPageName = HttpContext.Current.Request.Url.AbsolutePath;
                    // Keeps only the text after the last slash, lowercased: for
                    // /Web/Supply_List.aspx this yields supply_list.aspx, which the next line
                    // keeps whole in pageExtension for the bbs.aspx check.
                    pathPageName = pathPageName.Remove(0, pathPageName.LastIndexOf("/") + 1).ToLower();
                    string pageExtension = pathPageName.ToLower().Trim();
                    // Cuts off everything from the last dot, so supply_list.aspx becomes
                    // supply_list. A name with no dot, such as the empty name left by a path
                    // ending in a slash, makes LastIndexOf return -1 and Substring throw, which
                    // sends control to the catch and its supply defaults. A name such as .aspx
                    // yields an empty string and takes the outer else branch instead.
                    pathPageName = pathPageName.Substring(0, pathPageName.LastIndexOf(".")).ToLower().Trim();
                    if (!string.IsNullOrEmpty(pathPageName))
                    {
                        #region 供应产品.
                        // Names are compared exactly against these lowercase lists, so a page name
                        // missing from every list lands in the final else branch. Supply pages set
                        // all four items: keyword source, search target, highlight class and
                        // banner image.
                        if (pathPageName == "supply" || pathPageName == "supplys" || pathPageName == "supply_list" || pathPageName == "supply_detail" || pathPageName == "supply_search")
                        {
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetProductKeyWord\" type=\"hidden\"/>";

                            SearchType.Value = "Supply.html";
                            supplyMenu.Attributes.Add("class", "n1 Current");
                            menuImg.Src = "/Images/menu1.jpg";

                            // The plain supply page is the only one in this section that leaves
                            // menuMaintainValue untouched; its list, detail and search pages make
                            // it visible.
                            if (pathPageName != "supply")
                            {
                                //显示'我的询/报价单'.
                                menuMaintainValue.Visible = true;
                            }
                        }
                        #endregion

                        #region 求购信息.
                        else if (pathPageName == "buy" || pathPageName == "buys" || pathPageName == "buy_list" || pathPageName == "buy_detail" || pathPageName == "buy_search")
                        {
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetBuyInfoKeyWord\" type=\"hidden\"/>";

                            buyMenu.Attributes.Add("class", "n1 Current");
                            SearchType.Value = "Buy.html";
                            menuImg.Src = "/Images/menu2.jpg";

                            //显示'我的询/报价单'.
                            menuMaintainValue.Visible = true;
                        }
                        #endregion

                        #region 企业.
                        else if (pathPageName == "company" || pathPageName == "companys" || pathPageName == "company_list" || pathPageName == "company_search")
                        {
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetCompanyInfoKeyWord\" type=\"hidden\"/>";

                            // The company item uses the class pair n2 n2Current instead of the n1
                            // Current used by the other sections.
                            companyMenu.Attributes.Add("class", "n2 n2Current");
                            SearchType.Value = "Company.html";
                            menuImg.Src = "/Images/menu3.jpg";

                            //显示'我的询/报价单'.
                            menuMaintainValue.Visible = true;
                        }
                        #endregion

                        #region 资讯.
                        else if (pathPageName == "info" || pathPageName == "infos" || pathPageName == "infotrade_class1" || pathPageName == "info_list" || pathPageName == "info_detail" || pathPageName == "info_reviews" || pathPageName == "info_search")
                        {
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetInfoKeyWord\" type=\"hidden\"/>";

                            infoMenu.Attributes.Add("class", "n1 Current");
                            SearchType.Value = "Info.html";
                            menuImg.Src = "/Images/menu4.jpg";

                            //显示'我的询/报价单'.
                            menuMaintainValue.Visible = true;
                        }
                        #endregion

                        #region 论坛.
                        else if (pathPageName == "bbs" || pathPageName == "bbss")
                        {
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetBBSKeyWord\" type=\"hidden\"/>";

                            bbsMenu.Attributes.Add("class", "n1 Current");
                            SearchType.Value = "BBS.html";
                            menuImg.Src = "/Images/menu5.jpg";

                            //显示'我的询/报价单'.
                            menuMaintainValue.Visible = true;

                            // A direct request to bbs.aspx is redirected to BBS.html, except the
                            // snapshot fetch (create key) by Manage/CreateHTML.aspx that writes BBS.html.
                            // Response.Redirect ends the response with ThreadAbortException, which
                            // the catch below also traps and which then reruns the default
                            // settings.
                            if (pageExtension == "bbs.aspx" && Request.QueryString["create"] != "YOUR_CREATE_KEY")
                            {
                                //响应重定向.
                                Response.Redirect("BBS.html");
                            }
                        }
                        #endregion

                        #region 注册.
                        else if (pathPageName == "register")
                        {
                            // Register, and login below, highlight the supply menu item but each
                            // has its own banner image and neither sets SearchType.
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetProductKeyWord\" type=\"hidden\"/>";

                            supplyMenu.Attributes.Add("class", "n1 Current");
                            menuImg.Src = "/Images/menu10.jpg";

                            //显示'我的询/报价单'.
                            menuMaintainValue.Visible = true;
                        }
                        #endregion

                        #region 登录.
                        else if (pathPageName == "login")
                        {
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetProductKeyWord\" type=\"hidden\"/>";

                            supplyMenu.Attributes.Add("class", "n1 Current");
                            menuImg.Src = "/Images/menu11.jpg";

                            //显示'我的询/报价单'.
                            menuMaintainValue.Visible = true;
                        }
                        #endregion

                        #region 其他任何页面(公用).
                        else
                        {
                            // Any other page name gets the supply keyword source, highlight and
                            // search target but no banner image change, unlike the empty-name and
                            // error fallbacks, which also set menu1.jpg.
                            LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetProductKeyWord\" type=\"hidden\"/>";

                            //供应.
                            supplyMenu.Attributes.Add("class", "n1 Current");
                            SearchType.Value = "Supply.html";
                        }
                        #endregion
                    }
                    else
                    {
                        LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetProductKeyWord\" type=\"hidden\"/>";

                        //供应.
                        SearchType.Value = "Supply.html";
                        supplyMenu.Attributes.Add("class", "n1 Current");
                        menuImg.Src = "/Images/menu1.jpg";
                    }
                }
                catch
                {
                    // Reached on any exception in the block above, including the dotless-name
                    // case; it sets the same supply defaults as the empty-name branch.
                    LijqkeywordUrl.Text = "<input id=\"jqkeywordUrl\" value=\"GetProductKeyWord\" type=\"hidden\"/>";

                    //供应.
                    SearchType.Value = "Supply.html";
                    supplyMenu.Attributes.Add("class", "n1 Current");
                    menuImg.Src = "/Images/menu1.jpg";
                }
                #endregion

                #region 选中'HELLO'用户名.
                // A missing or empty session entry counts as signed out: the login links are shown
                // and the greeting panel is hidden.
                if (Session["UserInfo"] == null || Session["UserInfo"].ToString() == "")
                {
                    LoginOut.Visible = true;
                    LoginIn.Visible = false;
                }
                else
                {
                    UserInfo userInfo = Session["UserInfo"] as UserInfo;
                    // The user name is HTML-encoded because it goes into the Literal as raw markup
                    // inside the strong tag.
                    HelloUserName.Text = "<strong>" + HttpUtility.HtmlEncode(userInfo.UserName) + "</strong>,您好,";
                    LoginOut.Visible = false;
                    LoginIn.Visible = true;
                }
                #endregion
            }
        }
    }
}
