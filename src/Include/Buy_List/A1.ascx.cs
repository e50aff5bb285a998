/*
 * Renders the buy-list header for a category page. It reads category, region and member-type ids
 * from the query string, fills in missing parent category ids, shows a search record count, binds
 * two repeaters of child categories and builds a breadcrumb of links. Everything runs once, on
 * first load, inside one try block. The resolved ids are kept in fields so that
 * Rep1_ItemDataBound, which fires during the DataBind calls, can choose the link pattern for each
 * child. Any exception is swallowed, and the controls keep whatever was set before the failure.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DAL;
using Model;
using Common;
using System.Text;
using System.Web.UI.HtmlControls;



namespace Web.Include.Buy_List
{
    public partial class A1 : System.Web.UI.UserControl
    {
        /// <summary>
        /// 一级栏目
        /// </summary>
        private int BusinessClass1_ID = 0;
        /// <summary>
        ///  二级栏目
        /// </summary>
        private int BusinessClass2_ID = 0;
        /// <summary>
        /// 三级栏目
        /// </summary>
        private int BusinessClass3_ID = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
                    int RegionProvince_ID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
                    int RegionCity_ID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
                    int MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);


                    // Parent ids are filled in from the deepest id given. With a second-level id,
                    // the first-level id is read from its record. With only a third-level id, both
                    // parents are looked up through two records. If both a second- and a
                    // third-level id are given, the second-level branch is taken and the
                    // third-level id is kept as passed.
                    if (BusinessClass2_ID > 0)
                    {
                        BusinessClass2 Class2_Model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = Class2_Model.BusinessClass1_ID;
                    }
                    else if (BusinessClass3_ID > 0)
                    {
                        BusinessClass3 Class3_Model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                        BusinessClass2 Class2_Model = DAL.BusinessClass2Service.Get_9(Class3_Model.BusinessClass2_ID, "BusinessClass1_ID");
                        BusinessClass1_ID = Class2_Model.BusinessClass1_ID;
                        BusinessClass2_ID = Class3_Model.BusinessClass2_ID;
                    }

                    // Example: class ids 3, 12 and 0 with province 5 and city 0 give 3-12-0-5-0.
                    // With MemberTypeStatus 2 this becomes 3-12-0-5-0-2. Without a positive
                    // MemberTypeStatus, no sixth part is added.
                    string SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
                    if (MemberTypeStatus > 0)
                    {
                        SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;   
                    }
                    int QueryCount = DAL.BuyInfoListSearchRecordCountService.BuyInfoListSearchRecordCount(SearchSerialNumber, MemberTypeStatus);
                    // A negative count from the service is shown as 0.
                    if (QueryCount<0)
                    {
                        QueryCount = 0;
                    }
                    this.QueryNum.Text = QueryCount.ToString();

                    // A third-level page reaches this branch through its resolved second-level id,
                    // so it lists the sibling third-level categories. It also hides the DataTop,
                    // DataAll and DataMore panels.
                    if (BusinessClass2_ID > 0)
                    {
                        Rep1.DataSource = BusinessClass3Service.GetList_2(BusinessClass2_ID, 14);
                        Rep1.DataBind();

                        Rep2.DataSource = BusinessClass3Service.GetList_1(BusinessClass2_ID);
                        Rep2.DataBind();

                        if (BusinessClass3_ID > 0)
                        {
                            this.DataTop.Visible = false;
                            DataAll.Visible = false;
                            DataMore.Visible = false;
                        }
                    }
                    else if (BusinessClass1_ID > 0)
                    {
                        Rep1.DataSource = BusinessClass2Service.GetList_2(BusinessClass1_ID, 14);
                        Rep1.DataBind();

                        Rep2.DataSource = BusinessClass2Service.GetList_1(BusinessClass1_ID);
                        Rep2.DataBind();

                         
                    }

                    // When no category id is positive, neither repeater is bound and Rep2 has no
                    // items, so the DataAll and DataMore links are hidden in that case too.
                    if (Rep2.Items.Count <= 14)
                    {
                        DataAll.Visible = false;
                        DataMore.Visible = false;
                    }

                    // Each known level adds a separator and a link. Example: level one id 3 gives
                    // bl-3-1.html, level two id 12 gives bl-0-12-1.html, and level three id 40
                    // gives bl-0-0-40-1.html. The zeros fill the leading positions.
                    StringBuilder sb = new StringBuilder();
                    if (BusinessClass1_ID > 0)
                    {
                        string title = BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        title = "<a href=\"bl-" + BusinessClass1_ID + "-1.html\" >" + title + "</a>";

                        sb.Append(" <strong>&gt;</strong> " + title);
                    }
                    if (BusinessClass2_ID > 0)
                    {
                        string title = BusinessClass2Service.Get_1(BusinessClass2_ID).Title;
                        title = "<a href=\"bl-0-" + BusinessClass2_ID + "-1.html\" >" + title + "</a>";
                        sb.Append(" <strong>&gt;</strong> "+title);
                    }
                    if (BusinessClass3_ID > 0)
                    {
                        string title = BusinessClass3Service.Get_1(BusinessClass3_ID).Title;
                        title = "<a href=\"bl-0-0-" + BusinessClass3_ID + "-1.html\" >" + title + "</a>";
                        sb.Append(" <strong>&gt;</strong> " + title);
                    }
                    LocationTitle.Text = sb.ToString();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Runs for each Rep1 row during the DataBind in Page_Load, after the fields hold the
        /// resolved ids, so the check order matches the branch that filled Rep1. Under a
        /// second-level id the rows are third-level categories, linked as bl-0-0-ID-1.html. Under
        /// only a first-level id they are second-level categories, linked as bl-0-ID-1.html. Rows
        /// with an empty title are left unchanged.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            Literal Title = e.Item.FindControl("Title") as Literal;
            Literal ID = e.Item.FindControl("ID") as Literal;

            if (Title != null && Title.Text != "")
            {
                if (BusinessClass3_ID > 0)
                {

                }
                else if (BusinessClass2_ID > 0)
                {
                    Title.Text = "<a href=\"bl-0-0-" + ID.Text + "-1.html\">" + Title.Text + "</a>";
                }
                else if (BusinessClass1_ID > 0)
                {
                    Title.Text = "<a href=\"bl-0-" + ID.Text + "-1.html\">" + Title.Text + "</a>";

                }
            }
        }


    }
}
