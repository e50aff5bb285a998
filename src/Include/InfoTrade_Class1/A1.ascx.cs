/*
 * Shows category navigation for an information listing. On the first request it reads the selected
 * business category level from the query string and looks up any missing parent IDs. From those
 * IDs it shows a record count, binds two repeaters with the child categories, hides layout rows
 * and builds a linked breadcrumb. The resolved IDs are kept in fields, so Rep1_ItemDataBound,
 * which runs during Rep1.DataBind inside Page_Load, can link each child title one level down.
 * Postbacks do nothing, and an exception inside either try block silently skips the rest of that
 * block.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using Common;

namespace Web.Include.InfoTrade_Class1
{
    public class A1 : System.Web.UI.UserControl
    {
        protected HtmlGenericControl ViewTotalNum;
        protected Literal QueryNum;
        protected Literal LocationTitle;
        protected HtmlTableRow DataTop;
        protected Repeater Rep1;
        protected HtmlTableRow DataAll;
        protected Repeater Rep2;
        protected HtmlTableRow DataMore;
        protected HtmlTableRow DataLess;

        /// <summary>
        /// Shared with Rep1_ItemDataBound: Page_Load overwrites these from the query string and
        /// replaces class 1 and 2 with the parents it looks up, so the item handler sees the
        /// resolved level.
        /// </summary>
        private int BusinessClass1_ID = 0;
        private int BusinessClass2_ID = 0;
        private int BusinessClass3_ID = 0;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                #region 信息总数
                // Reduces the path to a lower-case file name without extension, e.g.
                // /trade/InfoTrade_Class1.aspx becomes infotrade_class1; a path with no dot makes
                // Substring throw, and the empty catch leaves ViewTotalNum as it was.
                try
                {
                    string PageName = HttpContext.Current.Request.Url.AbsolutePath;
                    PageName = PageName.Remove(0, PageName.LastIndexOf("/") + 1).ToLower();
                    PageName = PageName.Substring(0, PageName.LastIndexOf(".")).ToLower().Trim();
                    if (PageName == "infotrade_class1")
                    {
                        ViewTotalNum.Visible = false;
                    }
                }
                catch
                { }
                try
                {
                    #region 获取URL传递的值

                    string SearchSerialNumber = string.Empty;
                    BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
                    int InfoClass = Util.ConvertToInt(Request.QueryString["InfoClass"]);
                    Model.BusinessClass2 BusinessClass2_Model;
                    Model.BusinessClass3 BusinessClass3_Model;

                    // The lowest given level drives the lookup: a class 2 ID fetches its class 1
                    // parent, otherwise a class 3 ID fetches class 2 and then class 1; if both
                    // class 2 and class 3 are given, class 2 wins and the class 3 ID is not
                    // checked against it.
                    if (BusinessClass2_ID > 0)
                    {
                        BusinessClass2_Model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2_Model.BusinessClass1_ID;
                    }
                    else if (BusinessClass3_ID > 0)
                    {
                        BusinessClass3_Model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                        BusinessClass2_Model = DAL.BusinessClass2Service.Get_9(BusinessClass3_Model.BusinessClass2_ID, "BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2_Model.BusinessClass1_ID;
                        BusinessClass2_ID = BusinessClass3_Model.BusinessClass2_ID;
                    }
                    // Example: only BusinessClass3_ID=12, whose parents are 7 and 3, gives
                    // "3-7-12"; InfoClass=2 makes it "3-7-12-2", and an InfoClass not above zero
                    // adds nothing.
                    SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID;
                    if (InfoClass > 0)
                    {
                        SearchSerialNumber += "-" + InfoClass;
                    }
                    #endregion

                    int QueryCount = DAL.InfoListSearchRecordCountService.InfoListSearchRecordCount(SearchSerialNumber, InfoClass);
                    if (QueryCount < 0)
                    {
                        QueryCount = 0;
                    }

                    QueryNum.Text = QueryCount.ToString();

                    // Both repeaters list children of the deepest selected level, class 3 entries
                    // under a class 2 or class 2 entries under a class 1; Rep1 gets GetList_2
                    // called with 14, Rep2 gets GetList_1.
                    if (BusinessClass2_ID > 0)
                    {
                        Rep1.DataSource = DAL.BusinessClass3Service.GetList_2(BusinessClass2_ID, 14);
                        Rep1.DataBind();

                        Rep2.DataSource = DAL.BusinessClass3Service.GetList_1(BusinessClass2_ID);
                        Rep2.DataBind();
                        // With a class 3 selected, the top, full and more rows are all hidden even
                        // though both repeaters were bound.
                        if (BusinessClass3_ID > 0)
                        {
                            DataTop.Visible = false;
                            DataAll.Visible = false;
                            DataMore.Visible = false;
                        }
                    }
                    else if (BusinessClass1_ID > 0)
                    {
                        Rep1.DataSource = DAL.BusinessClass2Service.GetList_2(BusinessClass1_ID, 14);
                        Rep1.DataBind();

                        Rep2.DataSource = DAL.BusinessClass2Service.GetList_1(BusinessClass1_ID);
                        Rep2.DataBind();
                    }
                    // The full-list rows stay only when Rep2 has more than 14 items; with no level
                    // selected Rep2 is never bound, has 0 items, and they are hidden too.
                    if (Rep2.Items.Count <= 14)
                    {
                        DataAll.Visible = false;
                        DataMore.Visible = false;
                    }

                    #region 生成当前分类的目录
                    // One " > link" per selected level, from class 1 down, in the shapes
                    // il-{c1}-1.html, il-0-{c2}-1.html and il-0-0-{c3}-1.html, with HTML-encoded
                    // titles; each level costs another DAL lookup.
                    StringBuilder strCurrType = new StringBuilder();
                    if (BusinessClass1_ID > 0)
                    {
                        string Bc1Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        Bc1Title = "<a href=\"il-" + BusinessClass1_ID + "-1.html\" >" + HttpUtility.HtmlEncode(Bc1Title) + "</a>";
                        strCurrType.Append(" <strong>&gt;</strong> " + Bc1Title);
                    }
                    if (BusinessClass2_ID > 0)
                    {
                        string Bc2Title = DAL.BusinessClass2Service.Get_1(BusinessClass2_ID).Title;
                        Bc2Title = "<a href=\"il-0-" + BusinessClass2_ID + "-1.html\" >" + HttpUtility.HtmlEncode(Bc2Title) + "</a>";
                        strCurrType.Append(" <strong>&gt;</strong> " + Bc2Title);
                    }
                    if (BusinessClass3_ID > 0)
                    {
                        string Bc3Title = DAL.BusinessClass3Service.Get_1(BusinessClass3_ID).Title;
                        Bc3Title = "<a href=\"il-0-0-" + BusinessClass3_ID + "-1.html\" >" + HttpUtility.HtmlEncode(Bc3Title) + "</a>";
                        strCurrType.Append(" <strong>&gt;</strong> " + Bc3Title);
                    }
                    LocationTitle.Text = strCurrType.ToString();

                    #endregion
                }
                catch
                { }
                #endregion
            }
        }

        /// <summary>
        /// Turns each Rep1 title into a link one level down, using the item's ID literal in the
        /// breadcrumb's URL shapes; the title stays as bound text when it is empty, when a class 3
        /// is selected, or when no level is selected.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            #region 生成行业链接
            Literal itemTitle = e.Item.FindControl("Title") as Literal;
            Literal itemID = e.Item.FindControl("ID") as Literal;
            if (itemTitle != null && itemTitle.Text != "")
            {
                if (BusinessClass3_ID > 0)//表示是三级行业
                {

                }
                else if (BusinessClass2_ID > 0)//表示第二级行业
                {
                    itemTitle.Text = "<a href=\"il-0-0-" + HttpUtility.HtmlAttributeEncode(itemID.Text) + "-1.html\">" + HttpUtility.HtmlEncode(itemTitle.Text) + "</a>";
                }
                else if (BusinessClass1_ID > 0)//表示第一级行业
                {
                    itemTitle.Text = "<a href=\"il-0-" + HttpUtility.HtmlAttributeEncode(itemID.Text) + "-1.html\">" + HttpUtility.HtmlEncode(itemTitle.Text) + "</a>";
                }
            }
            #endregion
        }
    }
}
