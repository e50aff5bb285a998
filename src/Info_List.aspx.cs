/*
 * Lists news items filtered by three business-class levels and an info class, all read from the
 * query string. Page_Load first calls GetBusinessClass, which resolves the class IDs into fields
 * and sets the pager's rewrite pattern. It then marks the selected tab, builds the page title and
 * sets the pager's record count from the key built by where(). Rows are fetched by BindData with
 * the same key, reached only through ChangePage. where() reads the class fields, so
 * GetBusinessClass must run first in the same request.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Common;

namespace Web
{
    /// <summary>
    /// 资讯列表
    /// </summary>
    public partial class Info_List : System.Web.UI.Page
    {
        protected Literal TitleStr;
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.InfoTrade_Class1.A1 A11;
        protected HtmlGenericControl InfoClassLi0;
        protected HtmlGenericControl InfoClassLi1;
        protected HtmlGenericControl InfoClassLi2;
        protected HtmlGenericControl InfoClassLi3;
        protected HtmlGenericControl InfoClassLi4;
        protected HtmlGenericControl InfoClassLi5;
        protected HtmlGenericControl InfoClassLi6;
        protected HtmlGenericControl InfoClassLi7;
        protected Repeater Rep1;
        /// <summary>
        /// BindData reads its CurrentPageIndex and PageSize; Page_Load sets RecordCount, and
        /// GetBusinessClass sets UrlRewritePattern.
        /// </summary>
        protected Wuqi.Webdiyer.AspNetPager pager;
        protected Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected Web.Include.Bottom Bottom1;

        /// <summary>
        /// These stay 0 when a level is absent from the query and cannot be derived from a lower
        /// level.
        /// </summary>
        private int BusinessClass1_ID = 0;
        private int BusinessClass2_ID = 0;
        private int BusinessClass3_ID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GetBusinessClass();
                string title = string.Empty;
                if (Request.QueryString["InfoClass"] != null && Request.QueryString["InfoClass"] != "")
                {
                    // InfoClass values 1 to 7 put class "dq" on the matching tab. Any other value,
                    // or a missing one, marks tab 0.
                    switch (Request.QueryString["InfoClass"].ToString())
                    {
                        case "1":
                            InfoClassLi1.Attributes.Add("class", "dq");
                            break;
                        case "2":
                            InfoClassLi2.Attributes.Add("class", "dq");
                            break;
                        case "3":
                            InfoClassLi3.Attributes.Add("class", "dq");
                            break;
                        case "4":
                            InfoClassLi4.Attributes.Add("class", "dq");
                            break;
                        case "5":
                            InfoClassLi5.Attributes.Add("class", "dq");
                            break;
                        case "6":
                            InfoClassLi6.Attributes.Add("class", "dq");
                            break;
                        case "7":
                            InfoClassLi7.Attributes.Add("class", "dq");
                            break;
                        default:
                            InfoClassLi0.Attributes.Add("class", "dq");
                            break;
                    }
                }
                else
                {
                    InfoClassLi0.Attributes.Add("class", "dq");
                }

                #region 设置页面标题
                // Each lower level is prefixed, so class 1 A, class 2 B and class 3 C give
                // "C_B_A_". A failed lookup skips the assignment and leaves the literal as it was.
                try
                {
                    if (BusinessClass1_ID > 0)
                    {
                        Model.BusinessClass1 businessClass1_M = DAL.BusinessClass1Service.Get_9(BusinessClass1_ID, "title");
                        title = businessClass1_M.Title + "_";
                    }
                    if (BusinessClass2_ID > 0)
                    {
                        Model.BusinessClass2 businessClass2_M = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "title");
                        title = businessClass2_M.Title + "_" + title;
                    }
                    if (BusinessClass3_ID > 0)
                    {
                        Model.BusinessClass3 businessClass3_M = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "title");
                        title = businessClass3_M.Title + "_" + title;
                    }

                    TitleStr.Text = title;
                }
                catch
                { }
                #endregion

                Hashtable ht = where();
                string SearchSerialNumber = ht["SearchSerialNumber"].ToString();
                //绑定页码
                int infoClass = Common.Util.ConvertToInt(Request.QueryString["InfoClass"]);
                // The count uses the same key that BindData passes to the page query, plus the
                // InfoClass number.
                pager.RecordCount = DAL.InfoListSearchRecordCountService.InfoListSearchRecordCount(SearchSerialNumber, infoClass);
            }

        }

        private void GetBusinessClass()
        {
            BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
            BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
            BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);


            // A class 2 ID replaces any class 1 from the query with its parent. Otherwise a class
            // 3 ID yields its class 2 and that one's class 1. When both 2 and 3 are given, only
            // the first branch runs and class 3 keeps its query value.
            if (BusinessClass2_ID > 0)
            {
                Model.BusinessClass2 BusinessClass2_M = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                BusinessClass1_ID = BusinessClass2_M.BusinessClass1_ID;

            }
            else if (BusinessClass3_ID > 0)
            {
                Model.BusinessClass3 BusinessClass3_M = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                Model.BusinessClass2 BusinessClass2_M = DAL.BusinessClass2Service.Get_9(BusinessClass3_M.BusinessClass2_ID, "BusinessClass1_ID");

                BusinessClass1_ID = BusinessClass2_M.BusinessClass1_ID;
                BusinessClass2_ID = BusinessClass3_M.BusinessClass2_ID;
            }

            // Each query parameter that is present becomes a %Name% placeholder filled from the
            // current query string; absent ones become a literal 0, and {0} takes the page number.
            // With only BusinessClass2_ID and InfoClass present, the pattern is
            // ~/il-0-%BusinessClass2_ID%-0-%InfoClass%-{0}.html.
            string BusinessClass1 = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass1_ID"]))
            {
                BusinessClass1 = "%BusinessClass1_ID%";
            }

            string BusinessClass2 = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass2_ID"]))
            {
                BusinessClass2 = "%BusinessClass2_ID%";
            }

            string BusinessClass3 = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["BusinessClass3_ID"]))
            {
                BusinessClass3 = "%BusinessClass3_ID%";
            }


            string InfoClass = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["InfoClass"]))
            {
                InfoClass = "%InfoClass%";
            }
            pager.UrlRewritePattern = "~/il-" + BusinessClass1 + "-" + BusinessClass2 + "-" + BusinessClass3 + "-" + InfoClass + "-{0}.html";
        }



        private void BindData()
        {
            DataSet ds = DAL.InfoListSearchService.GetPageSource(pager.CurrentPageIndex, pager.PageSize, where());
            Rep1.DataSource = ds;
            Rep1.DataBind();
        }

        /// <summary>
        /// 搜索条件
        /// </summary>
        /// <returns></returns>
        private Hashtable where()
        {
            Hashtable ht = new Hashtable();
            string SearchSerialNumber = string.Empty;
            int InfoClass = Common.Util.ConvertToInt(Request.QueryString["InfoClass"]);

            // The key joins the three resolved IDs and adds the info class only when it is
            // positive. IDs 4, 12, 0 with InfoClass 3 give "4-12-0-3".
            SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID;
            if (InfoClass > 0)
                SearchSerialNumber += "-" + InfoClass;
            ht.Add("SearchSerialNumber", SearchSerialNumber);

            return ht;
        }

        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header and footer items have a negative index and carry no data row.
            if (e.Item.ItemIndex < 0) return;
            Literal Info_ID = e.Item.FindControl("Info_ID") as Literal;
            Literal AddDate = e.Item.FindControl("AddDate") as Literal;
        }

        /// <summary>
        /// 换页方法
        /// </summary>
        /// <param name="src"></param>
        /// <param name="e"></param>
        public void ChangePage(Object src, EventArgs e)
        {

            //做换页要执行的动作，比如绑定数据
            BindData();

        }
    }
}
