/*
 * Lists the reviews of one information item page by page, with a category breadcrumb and the
 * item's title above them. The id query value is stored in a field on every request, so where()
 * can filter by Info_ID for both the first-request count and later page changes. PageBind fills
 * the title and breadcrumb and sets the pager's rewritten URL pattern. Rep1 rows are filled only
 * by BindData, which the ChangePage handler calls. Rep1_ItemDataBound then masks IP addresses and
 * links company names.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Model;
using Common;

namespace Web
{
    public partial class Info_Reviews : System.Web.UI.Page
    {
        #region 定义变量
        int id = 0;
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is read outside the IsPostBack check because postbacks from the pager also need
            // the filter.
            id = Common.Util.ConvertToInt(Request.QueryString["id"]);
            if (!IsPostBack)
            {
                // The pager receives the total number of reviews for this item, using the same
                // where() filter that BindData uses.
                this.pager.RecordCount = DAL.InfoReviewsService.RecordCount(where());
                PageBind();
            }
        }
        /// <summary>
        /// 页面主数据加载
        /// </summary>
        private void PageBind()
        {
            //获取URL上的参数
            int informationId = Common.Util.ConvertToInt(Request.QueryString["id"]);
            // Falls back to 241 when UserInfo_ID is absent or empty. The item lookup below uses
            // both IDs.
            int userInfoID = 241;
            if (!string.IsNullOrEmpty(Request.QueryString["UserInfo_ID"]))
            {
                userInfoID = Common.Util.ConvertToInt(Request.QueryString["UserInfo_ID"]);
            }
            #region 绑定栏目层级及SEO
            if (informationId > 0)
            {
                Model.Info infoModel = DAL.InfoService.Get_7(informationId, userInfoID, "id,Title,Content,AddDate,BusinessClass1_ID,BusinessClass2_ID,BusinessClass3_ID");
                // An Id of 0 on the returned model means no item, which leaves the title and
                // breadcrumb unset.
                if (infoModel.Id > 0)
                {
                    this.PageTitle.Text = HttpUtility.HtmlEncode(infoModel.Title) + "_";
                    this.Title.Text = HttpUtility.HtmlEncode(infoModel.Title);
                    int BusinessClass1_ID = infoModel.BusinessClass1_ID;
                    int BusinessClass2_ID = infoModel.BusinessClass2_ID;
                    int BusinessClass3_ID = infoModel.BusinessClass3_ID;
                    //一级
                    try
                    {
                        // Each level has its own try, so a failed lookup drops only that level.
                        // Level 1 sets liposi.Text and levels 2 and 3 append to it, giving links
                        // such as il-3-1.html, il-0-20-1.html and il-0-0-30-1.html.
                        if (BusinessClass1_ID > 0)
                        {
                            BusinessClass1 BusinessClass1Model = DAL.BusinessClass1Service.Get_9(infoModel.BusinessClass1_ID, "Title");
                            liposi.Text = " <strong>&gt;</strong> <a href=\"il-" + BusinessClass1_ID + "-1.html\">" + BusinessClass1Model.Title + "</a>";
                        }
                    }
                    catch { }
                    try
                    {
                        if (BusinessClass2_ID > 0)
                        {
                            BusinessClass2 BusinessClass2Model = DAL.BusinessClass2Service.Get_9(infoModel.BusinessClass2_ID, "Title");
                            liposi.Text += " <strong>&gt;</strong> <a href=\"il-0-" + BusinessClass2_ID + "-1.html\">" + BusinessClass2Model.Title + "</a>";
                        }
                    }
                    catch { }
                    try
                    {
                        if (BusinessClass3_ID > 0)
                        {
                            BusinessClass3 BusinessClass3Model = DAL.BusinessClass3Service.Get_9(infoModel.BusinessClass3_ID, "Title");
                            liposi.Text += " <strong>&gt;</strong> <a href=\"il-0-0-" + BusinessClass3_ID + "-1.html\">" + BusinessClass3Model.Title + "</a>";
                        }
                    }
                    catch { }
                }
            }
            #endregion
            #region 分页路径重写
            // Each segment becomes a pager token only when the matching query value exists, and a
            // literal 0 otherwise. With both present, the pattern is
            // '~/ir-%UserInfo_ID%-%id%-{0}.html', where {0} takes the page number.
            string strView = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["UserInfo_ID"]))
            {
                strView = "%UserInfo_ID%";
            }
            string strViewId = "0";
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                strViewId = "%id%";
            }
            this.pager.UrlRewritePattern = "~/ir-" + strView + "-" + strViewId + "-{0}.html";
            #endregion
        }
        /// <summary>
        /// 分页事件
        /// </summary>
        public void ChangePage(object src, EventArgs e)
        {
            BindData();
        }
        private void BindData()
        {
            // Fetches one page of rows using the pager's current page index and page size,
            // filtered by where().
            DataSet ds = DAL.InfoReviewsService.GetPageSource(pager.CurrentPageIndex, pager.PageSize, where());
            Rep1.DataSource = ds;
            Rep1.DataBind();
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        private Hashtable where()
        {
            // The only filter is the item ID stored by Page_Load.
            Hashtable ht = new Hashtable();
            ht.Add("Info_ID", id);
            return ht;
        }
        /// <summary>
        /// 显示ip处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Rep1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Literal IPAddress = e.Item.FindControl("IPAddress") as Literal;
            Literal Corpname = e.Item.FindControl("Corpname") as Literal;
            Literal UserInfo_ID = e.Item.FindControl("UserInfo_ID") as Literal;
            if (IPAddress != null && IPAddress.Text != "")
            {
                try
                {
                    string ip = IPAddress.Text;
                    string firstPart = ip.Substring(0, ip.IndexOf(".") + 1);
                    string secondPart = ip.Remove(0, ip.IndexOf(".") + 1);
                    secondPart = secondPart.Substring(0, secondPart.IndexOf(".") + 1);
                    IPAddress.Text = firstPart + secondPart + "*.*";
                }
                catch { }
            }
            // Both the user ID and the company name must be present. The name is HTML-encoded
            // before any link is added.
            if (UserInfo_ID != null && UserInfo_ID.Text != "" && Corpname != null && Corpname.Text != "")
            {
                Corpname.Text = HttpUtility.HtmlEncode(Corpname.Text);
                //会员ID
                int userInfoID = Common.Util.ConvertToInt(UserInfo_ID.Text);
                string UserName = DAL.UserInfoService.Get_99(userInfoID, "UserName").UserName;
                // When the user has a UserName, the company name becomes a link to a per-user
                // subdomain built from it. Otherwise it stays plain text.
                if (!string.IsNullOrEmpty(UserName))
                {
                    UserName = "http://" + HttpUtility.HtmlAttributeEncode(UserName) + ".dordetra.com";
                    Corpname.Text = "<a href=\"" + UserName + "\" target=\"_blank\">" + Corpname.Text + "</a>";
                }
            }
        }

    }
}
