/*
 * Builds the page title prefix for a supply list from the most specific business class id in the
 * query string, walking up parents to reach the first-level class. If no positive first-level id
 * results, it shows a message and redirects to Supply.html. The page's A1 and B1 controls get no
 * setup here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;
using Model;
using Common;

namespace Web
{
    public partial class Supply_List : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                try
                {
                    // These ids come from query-string parameters converted with
                    // Util.ConvertToInt.
                    int BusinessClass1 = Util.ConvertToInt(Request.QueryString["BusinessClass1_ID"]);
                    int BusinessClass2 = Util.ConvertToInt(Request.QueryString["BusinessClass2_ID"]);
                    int BusinessClass3 = Util.ConvertToInt(Request.QueryString["BusinessClass3_ID"]);

                    // The most specific level wins: a third-level id resolves its parents and
                    // overrides any first- or second-level id from the query string. Title parts
                    // run from narrowest to widest, each followed by _. For example, class3
                    // "Pipes" under "Steel" under "Metals" gives Pipes_Steel_Metals_.
                    if (BusinessClass3 > 0)
                    {
                        Model.BusinessClass3 iBusinessClass3 = BusinessClass3Service.Get_9(BusinessClass3, "Title,BusinessClass2_ID");

                        Model.BusinessClass2 iBusinessClass2 = BusinessClass2Service.Get_9(iBusinessClass3.BusinessClass2_ID, "Title,BusinessClass1_ID");
                        BusinessClass1 = iBusinessClass2.BusinessClass1_ID;

                        BusinessClass2 = iBusinessClass3.BusinessClass2_ID;


                        String BusinessClass1Title = BusinessClass1Service.Get_1(BusinessClass1).Title;

                        TitleStr.Text = iBusinessClass3.Title + "_" + iBusinessClass2.Title + "_" + BusinessClass1Title + "_";
                    }
                    else if (BusinessClass2 > 0)
                    {
                        Model.BusinessClass2 iBusinessClass2 = BusinessClass2Service.Get_9(BusinessClass2, "Title,BusinessClass1_ID");
                        BusinessClass1 = iBusinessClass2.BusinessClass1_ID;


                        String BusinessClass1Title = BusinessClass1Service.Get_1(BusinessClass1).Title;

                        TitleStr.Text = iBusinessClass2.Title + "_" + BusinessClass1Title + "_";

                    }
                    else if (BusinessClass1 > 0)
                    {

                        String BusinessClass1Title = BusinessClass1Service.Get_1(BusinessClass1).Title;

                        TitleStr.Text = BusinessClass1Title + "_";


                    }

                    // This runs only if no level produced a positive first-level id. An exception
                    // in any lookup above jumps to the empty catch and skips this check.
                    if (BusinessClass1 <= 0)
                    {
                        ScriptHelper.ShowAndRedirect("参数不正确，返回首页", "Supply.html");


                    }



                }
                catch { }
            }
        }



    }
}
