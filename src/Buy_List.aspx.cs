/*
 * Builds the browser title for the buy-listing page from the category hierarchy named in the query
 * string. The deepest category ID present wins. Its ancestors are looked up level by level, and
 * each level's title is joined with underscores into TitleStr. A top-level category is then
 * required; if none resolves, the visitor is sent to Supply.html.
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
    public class Buy_List : System.Web.UI.Page
    {
        protected Literal TitleStr;
        protected HtmlForm form1;
        protected Web.Include.Top Top1;
        protected Web.Include.Buy_List.A1 A11;
        protected Web.Include.Buy_List.B1 B11;
        protected Web.Include.RightBusinessAdv RightBusinessAdv1;
        protected Web.Include.Bottom Bottom1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lookups run only on the first request; postbacks skip them.
            if (!IsPostBack)
            {
                try
                {
                    int BusinessClass1_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    int BusinessClass2_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    int BusinessClass3_ID = Common.Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);
                    Model.BusinessClass3 BusinessClass3Model;
                    Model.BusinessClass2 BusinessClass2Model;
                    string CrueSiteClassTitle = string.Empty;
                    // The checks run deepest first, so a third-level ID decides the others. For
                    // example, BusinessClass3_ID=5 overwrites whatever BusinessClass1_ID and
                    // BusinessClass2_ID the URL carried with its own ancestors.
                    if (BusinessClass3_ID > 0)
                    {
                        BusinessClass3Model = DAL.BusinessClass3Service.Get_9(BusinessClass3_ID, "Title,BusinessClass2_ID");
                        BusinessClass2Model = DAL.BusinessClass2Service.Get_9(BusinessClass3Model.BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2Model.BusinessClass1_ID;
                        BusinessClass2_ID = BusinessClass3Model.BusinessClass2_ID;
                        CrueSiteClassTitle = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        // The title reads from most specific to least, for example
                        // third_second_top_, and always ends with an underscore.
                        TitleStr.Text = BusinessClass3Model.Title + "_" + BusinessClass2Model.Title + "_" + CrueSiteClassTitle + "_";
                    }
                    else if (BusinessClass2_ID > 0)
                    {
                        BusinessClass2Model = DAL.BusinessClass2Service.Get_9(BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1_ID = BusinessClass2Model.BusinessClass1_ID;
                        CrueSiteClassTitle = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        TitleStr.Text = BusinessClass2Model.Title + "_" + CrueSiteClassTitle + "_";
                    }
                    else if (BusinessClass1_ID > 0)
                    {
                        CrueSiteClassTitle = DAL.BusinessClass1Service.Get_1(BusinessClass1_ID).Title;
                        TitleStr.Text = CrueSiteClassTitle + "_";
                    }
                    // This is tested after the branches because a second- or third-level ID can
                    // supply the top-level ID the URL lacked. A value of zero or less means no
                    // branch found a category.
                    if (BusinessClass1_ID <= 0)
                    {
                        Common.ScriptHelper.ShowAndRedirect("参数不正确，返回首页", "Supply.html");
                    }
                }
                catch { }
            }
        }
    }
}
