/*
 * Builds the header of a supply listing from query-string filters. It fills in missing parent
 * class ids from the class tree and shows a total from a stored search count. It binds the
 * children of the deepest chosen class into a short and a full repeater, then writes breadcrumb
 * links. Page_Load resolves the three class-id fields before its DataBind calls, and
 * Rep1_ItemDataBound reads them during those binds to choose each item's link pattern.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Common;
using DAL;
using Wuqi.Webdiyer;

namespace Web.Include.Supply_List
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
		/// These are fields rather than locals because Rep1_ItemDataBound reads them. Their values
		/// are set only on a first load.
		/// </summary>
		private int BusinessClass1_ID = 0;
		private int BusinessClass2_ID = 0;
		private int BusinessClass3_ID = 0;
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				// Any failure in a lookup abandons every later step silently, leaving the count,
				// lists and breadcrumb as the markup defines them.
				try
				{
					BusinessClass1_ID = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
					BusinessClass2_ID = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
					BusinessClass3_ID = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

					int RegionProvince_ID = Util.ConvertToInt(Request.QueryString["RegionProvince_ID"]);
					int RegionCity_ID = Util.ConvertToInt(Request.QueryString["RegionCity_ID"]);
					int MemberTypeStatus = Util.ConvertToInt(Request.QueryString["MemberTypeStatus"]);

					// A subclass id wins. If both class 2 and class 3 are given, only class 1 is
					// looked up and class 3 is kept as passed. With only class 3 = 40, whose
					// parent is 22 and grandparent 5, the ids become 5, 22 and 40.
					if (BusinessClass2_ID > 0)
					{
						Model.BusinessClass2 myModel = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
						BusinessClass1_ID = myModel.BusinessClass1_ID;
					}
					else if (BusinessClass3_ID > 0)
					{
						Model.BusinessClass3 myModel = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
						Model.BusinessClass2 myModel2 = DAL.BusinessClass2Service.Get_9(myModel.BusinessClass2_ID, "BusinessClass1_ID");
						BusinessClass1_ID = myModel2.BusinessClass1_ID;
						BusinessClass2_ID = myModel.BusinessClass2_ID;
					}

					//求查询总数量
					// The count key is "c1-c2-c3-province-city", with "-level" appended only when
					// the level is above 0. For example, "5-22-0-0-0" means class 5, subclass 22,
					// with no region or level.
					string SearchSerialNumber = BusinessClass1_ID + "-" + BusinessClass2_ID + "-" + BusinessClass3_ID + "-" + RegionProvince_ID + "-" + RegionCity_ID;
					if (MemberTypeStatus > 0)
					{
						SearchSerialNumber = SearchSerialNumber + "-" + MemberTypeStatus;
					}
					// The member level is passed both inside the key and as its own argument.
					int SumNum = ProductListSearchRecordCountService.ProductListSearchRecordCount(SearchSerialNumber, MemberTypeStatus);
					// Negative counts show as 0.
					if (SumNum < 0)
					{
						SumNum = 0;
					}
					QueryNum.Text = SumNum.ToString();
					// At subclass level the lists hold that subclass's third-level children;
					// otherwise they hold the first-level class's subclasses. Rep1's call passes
					// 14, and Rep2's gets no limit argument.
					if (BusinessClass2_ID > 0)
					{
						Rep1.DataSource = DAL.BusinessClass3Service.GetList_2(BusinessClass2_ID, 14);
						Rep1.DataBind();
						Rep2.DataSource = DAL.BusinessClass3Service.GetList_1(BusinessClass2_ID);
						Rep2.DataBind();

						// At the third level, the top, all and more rows are all hidden, leaving
						// only the DataLess row.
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

					// This hides the expand rows when the full list has 14 items or fewer. With no
					// class chosen, Rep2 is never bound, its count is 0, and the rows also hide.
					if (Rep2.Items.Count <= 14)
					{
						DataAll.Visible = false;
						DataMore.Visible = false;
					}

					//位置
					System.Text.StringBuilder str = new System.Text.StringBuilder();
					// Each chosen level adds " > " and a link. Ids 5, 22 and 0 give links to
					// Sl-5-1.html and Sl-0-22-1.html, with no third link.
					if (BusinessClass1_ID > 0)
					{
						string Title = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
						Title = "<a href=\"Sl-" + BusinessClass1_ID + "-1.html\" >" + Title + "</a>";
						str.Append(" <strong>&gt;</strong> " + Title);
					}
					if (BusinessClass2_ID > 0)
					{
						string Title = DAL.BusinessClass2Service.Get_1(BusinessClass2_ID).Title;
						Title = "<a href=\"Sl-0-" + BusinessClass2_ID + "-1.html\" >" + Title + "</a>";
						str.Append(" <strong>&gt;</strong> " + Title);
					}
					if (BusinessClass3_ID > 0)
					{
						string Title = DAL.BusinessClass3Service.Get_1(BusinessClass3_ID).Title;
						Title = "<a href=\"Sl-0-0-" + BusinessClass3_ID + "-1.html\" >" + Title + "</a>";
						str.Append(" <strong>&gt;</strong> " + Title);
					}
					LocationTitle.Text = str.ToString();
				}
				catch
				{
				}
			}
		}
		protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			Literal ltrTitle = (Literal)e.Item.FindControl("Title");
			Literal ltrID = (Literal)e.Item.FindControl("ID");
			if (ltrTitle != null)
			{
				// At the third level, item titles stay plain text. At the second level the items
				// are third-level classes, linked as Sl-0-0-id. At the first level they are
				// subclasses, linked as Sl-0-id. The ID literal must exist whenever a link is
				// built.
				if (ltrTitle.Text != "")
				{
					if (BusinessClass3_ID > 0)
					{
					}
					else if (BusinessClass2_ID > 0)
					{
						ltrTitle.Text = "<a href=\"Sl-0-0-" + ltrID.Text + "-1.html\">" + ltrTitle.Text + "</a>";
					}
					else if (BusinessClass1_ID > 0)
					{
						ltrTitle.Text = "<a href=\"Sl-0-" + ltrID.Text + "-1.html\">" + ltrTitle.Text + "</a>";
					}
				}
			}
		}
	}
}
