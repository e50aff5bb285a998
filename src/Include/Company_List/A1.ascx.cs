/*
 * Renders the company-list header: the matching record count, the child categories to drill into,
 * and a breadcrumb trail. Page_Load reads category, region and member-type filters from the query
 * string and fills in missing ancestor category IDs. It builds a dash-joined key for the count
 * lookup, binds two repeaters with children of the deepest known category, and toggles the table
 * rows around them. The resolved IDs are kept in fields because Rep1_ItemDataBound, which runs
 * during binding, reads them to pick each row's link pattern. The breadcrumb is composed in a
 * StringBuilder and written to LocationTitle last.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Web.Include.Company_List
{
    public class A1 : System.Web.UI.UserControl
    {
        protected Literal QueryNum;
        protected Literal LocationTitle;
        protected HtmlTableRow DataTop;
        protected Repeater Rep1;
        protected HtmlTableRow DataAll;
        protected Repeater Rep2;
        protected HtmlTableRow DataMore;
        protected HtmlTableRow DataLess;

        /// <summary>
        /// These are set in Page_Load before any DataBind call, so Rep1_ItemDataBound sees resolved
        /// values rather than zero.
        /// </summary>
        private int BusinessClass1_ID = 0;
        private int BusinessClass2_ID = 0;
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
                    int RegionProvinceID = Common.Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
                    int RegionCityID = Common.Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
                    int MemberTypeStatus = Common.Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);
                    Model.BusinessClass2 BusinessClass2Model;
                    Model.BusinessClass3 BusinessClass3Model;
                    // A second-level ID is checked before a third-level one. When both are given,
                    // the URL's BusinessClass2_ID is kept and the third-level ID is not used to
                    // resolve ancestors.
                    if (BusinessClass2_ID > 0)
                    {

                        BusinessClass2Model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2Model.BusinessClass1_ID;
                    }
                    else if (BusinessClass3_ID > 0)
                    {
                        BusinessClass3Model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                        // Only BusinessClass1_ID is requested here, because just the parent ID is
                        // needed from this record.
                        BusinessClass2Model = DAL.BusinessClass2Service.Get_9(BusinessClass3Model.BusinessClass2_ID, "BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2Model.BusinessClass1_ID;
                        BusinessClass2_ID = BusinessClass3Model.BusinessClass2_ID;
                    }
                    // Example: top-level 2, second-level 7, third-level 0, province 11 and city 0
                    // give "2-7-0-11-0". A member type of 3 turns it into "2-7-0-11-0-3".
                    string SearchParam = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvinceID + "-" + RegionCityID;
                    if (MemberTypeStatus > 0)
                    {
                        SearchParam = SearchParam + "-" + MemberTypeStatus;
                    }
                    int QueryCount = DAL.CorpInfoListSearchRecordCountService.CorpInfoListSearchRecordCount(SearchParam, MemberTypeStatus);
                    // A negative count from the service is displayed as 0.
                    if (QueryCount < 0)
                    {
                        QueryCount = 0;
                    }
                    QueryNum.Text = QueryCount.ToString();

                    // Children come from the deepest known level: third-level categories under a
                    // second-level one, otherwise second-level ones under a top-level one. With
                    // neither level known, both repeaters stay unbound. Rep1 is filled from
                    // GetList_2 and Rep2 from GetList_1 of the same service.
                    if (BusinessClass2_ID > 0)
                    {
                        Rep1.DataSource = DAL.BusinessClass3Service.GetList_2(BusinessClass2_ID, 14);
                        Rep1.DataBind();
                        Rep2.DataSource = DAL.BusinessClass3Service.GetList_1(BusinessClass2_ID);
                        Rep2.DataBind();
                        // When a third-level category is already chosen, the top, all and more
                        // rows are hidden. DataLess keeps its state.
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
                    System.Text.StringBuilder LocationBuilder = new System.Text.StringBuilder();//位置            
                    // With no category at all, every category row is hidden and the trail starts
                    // with region and member-type crumbs. Those filters appear in the trail only
                    // in this case.
                    if (BusinessClass1_ID <= 0 && BusinessClass2_ID <= 0 && BusinessClass3_ID <= 0)
                    {
                        DataTop.Visible = false;
                        DataAll.Visible = false;
                        DataMore.Visible = false;
                        DataLess.Visible = false;

                        string strProvinceName, strCityName, strMemberType;
                        if (RegionProvinceID > 0)
                        {
                            strProvinceName = DAL.RegionProvinceService.Get_1(RegionProvinceID, "Title").Title;
                            // Province links follow cl-0-0-0-{province}-1.html, so province 11
                            // gives cl-0-0-0-11-1.html.
                            strProvinceName = "<a href=\"cl-0-0-0-" + RegionProvinceID + "-1.html\">" + strProvinceName + "</a>";
                            LocationBuilder.Append(" <strong>&gt;</strong> " + strProvinceName);
                        }
                        if (RegionCityID > 0)
                        {
                            strCityName = DAL.RegionCityService.Get_1(RegionCityID, "Title").Title;
                            // City links carry both IDs, so province 0 and city 5 give
                            // cl-0-0-0-0-5-1.html.
                            strCityName = "<a href=\"cl-0-0-0-" + RegionProvinceID + "-" + RegionCityID + "-1.html\">" + strCityName + "</a>";
                            LocationBuilder.Append(" <strong>&gt;</strong> " + strCityName);
                        }
                        if (MemberTypeStatus > 0)
                        {
                            // The member type is appended as the lookup's text, with no link.
                            strMemberType = DAL.SystemSmallClassService.Get_11("MemberTypeStatus", MemberTypeStatus);                            
                            LocationBuilder.Append(" <strong>&gt;</strong> " + strMemberType);
                        }
                    }

                    // This runs after all binding. Ten or fewer Rep2 items hide the all and more
                    // rows, including when Rep2 was never bound and has zero items.
                    if (Rep2.Items.Count <= 10)
                    {
                        DataAll.Visible = false;
                        DataMore.Visible = false;
                    }

                    string strTitle;
                    // Category crumbs follow any region crumbs and go from the top level down.
                    // Each links to its own list page: cl-{id}-1.html, cl-0-{id}-1.html and
                    // cl-0-0-{id}-1.html.
                    if (BusinessClass1_ID > 0)
                    {
                        strTitle = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        strTitle = "<a href=\"cl-" + BusinessClass1_ID + "-1.html\" >" + strTitle + "</a>";
                        LocationBuilder.Append(" <strong>&gt;</strong> " + strTitle);
                    }
                    if (BusinessClass2_ID > 0)
                    {
                        strTitle = DAL.BusinessClass2Service.Get_1(BusinessClass2_ID).Title;
                        strTitle = "<a href=\"cl-0-" + BusinessClass2_ID + "-1.html\" >" + strTitle + "</a>";
                        LocationBuilder.Append(" <strong>&gt;</strong> " + strTitle);
                    }
                    if (BusinessClass3_ID > 0)
                    {
                        strTitle = DAL.BusinessClass3Service.Get_1(BusinessClass3_ID).Title;
                        strTitle = "<a href=\"cl-0-0-" + BusinessClass3_ID + "-1.html\" >" + strTitle + "</a>";
                        LocationBuilder.Append(" <strong>&gt;</strong> " + strTitle);
                    }                    
                    // The breadcrumb is written only if every earlier step in the try block
                    // succeeded.
                    LocationTitle.Text = LocationBuilder.ToString();
                }
                catch { }
            }
        }
        /// <summary>
        /// This runs for each Rep1 row while Rep1.DataBind executes in Page_Load. Rows whose Title
        /// literal is missing or empty are left unchanged.
        /// </summary>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.Literal Title = e.Item.FindControl("Title") as System.Web.UI.WebControls.Literal;
            System.Web.UI.WebControls.Literal KeyID = e.Item.FindControl("ID") as System.Web.UI.WebControls.Literal;
            if (Title != null && Title.Text != "")
            {
                // A chosen third-level category leaves titles as plain text. Otherwise the row's
                // ID literal goes into the next level's link, for example ID 42 under a
                // second-level category gives cl-0-0-42-1.html.
                if (BusinessClass3_ID > 0)
                {

                }
                else if (BusinessClass2_ID > 0)//由第二级分类输出第三级分类
                {
                    Title.Text = "<a href=\"cl-0-0-" + KeyID.Text + "-1.html\">" + Title.Text + "</a>";
                }
                else if (BusinessClass1_ID > 0)//输出第二级分类
                {
                    Title.Text = "<a href=\"cl-0-" + KeyID.Text + "-1.html\">" + Title.Text + "</a>";
                }
            }
        }   
    }
}
